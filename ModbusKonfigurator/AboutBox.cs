using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ModbusKonfigurator
{
    /// <summary>
    /// Product, version and copyright, taken from the program's assembly attributes.
    /// </summary>
    public class AboutBox : Form
    {
        /// <summary>
        /// Internal, so other code in this assembly can read or change the text after construction.
        /// </summary>
        internal readonly Label TextLabel = new Label { Location = new Point(12, 12), Size = new Size(300, 100) };

        public AboutBox()
        {
            Assembly assembly = typeof(AboutBox).Assembly;
            string product = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            var version = assembly.GetName().Version;
            Text = product;
            ClientSize = new Size(324, 151);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            TextLabel.Text = string.Format(Strings.VersionStringFormat, version.Major, version.Minor, version.Build, version.Revision) + "\n\n"
                + string.Format(Strings.AboutStringFormat, product, assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(237, 116) };
            // One button is both the accept and the cancel button, so Enter and Escape both close
            // the dialog with OK.
            AcceptButton = CancelButton = ok;
            Controls.AddRange(new Control[] { TextLabel, ok });
        }
    }
}
