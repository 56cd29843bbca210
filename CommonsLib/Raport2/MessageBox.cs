/*
 * Wraps MessageBox.Show from Windows Forms under Raport2. The four-argument overload makes the
 * first button the default. The one-argument overload shows the text with no caption and an OK
 * button.
 */
using System.Windows.Forms;

namespace Raport2
{
    public class MessageBox
    {
        public static DialogResult Show(string text, string caption, 
                                 MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text)
        {
            return System.Windows.Forms.MessageBox.Show(text);
        }
    }
}
