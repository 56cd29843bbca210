// SKELETON: replaced in issue 10
using System.Windows.Forms;
namespace ModbusKonfigurator
{
    public class AboutBox : Form
    {
    }
}
