// SKELETON: replaced in issue 9
using System.Windows.Forms;
namespace ModbusKonfigurator.Modbus
{
    public class PopupView : Form, IPopupView
    {
        public string PressureValue { set { } }
        public string PressureUnit { set { } }
        public string TemperatureValue { set { } }
        public string TemperatureUnit { set { } }
    }
}
