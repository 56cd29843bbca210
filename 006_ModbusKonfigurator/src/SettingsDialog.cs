// SKELETON: replaced in issue 10
using System.IO.Ports;
using System.Windows.Forms;
namespace ModbusKonfigurator
{
    public class SettingsDialog : Form, SettingsView
    {
        public string PortName { set { } }
        public int BaudRate { set { } }
        public Parity Parity { set { } }
        public StopBits StopBits { set { } }
        public bool StopBitsEnabled { set { } }
        public bool ParityEnabled { set { } }
        public bool BaudRateEnabled { set { } }
        public bool PortDefaultSettings { set { } }
    }
}
