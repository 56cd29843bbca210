/*
 * Modal form that asks for the customer security code, with a masked box and OK and Cancel
 * buttons. The buttons act only by raising BtnOkClicked and BtnCancelClicked for a presenter. The
 * presenter reads CustomerSecurityCode, reports through SetError and ends the dialog with Close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ModbusKonfigurator.WriteProtect
{
    public class EnterSecurityCodeDlg : Form, IEnterSecurityCodeView
    {
        /// <summary>
        /// MaxLength matches the 8 hex digits that validation requires, so a longer entry cannot be
        /// typed; PasswordChar hides the digits.
        /// </summary>
        private readonly TextBox textBoxCode = new TextBox { Location = new Point(200, 12), Size = new Size(80, 20), MaxLength = 8, PasswordChar = '*' };
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        public EnterSecurityCodeDlg()
        {
            var btnOk = new Button { Text = "OK", Location = new Point(124, 48), Size = new Size(75, 23) };
            var btnCancel = new Button { Text = "Cancel", Location = new Point(205, 48), Size = new Size(75, 23) };
            btnOk.Click += (s, e) => BtnOkClicked?.Invoke(this, e);
            btnCancel.Click += (s, e) => BtnCancelClicked?.Invoke(this, e);
            Text = "Customer security code";
            ClientSize = new Size(312, 83);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { new Label { Text = "Security code (8 hex digits):", Location = new Point(12, 15), AutoSize = true }, textBoxCode, btnOk, btnCancel });
        }

        public string CustomerSecurityCode => textBoxCode.Text;

        /// <summary>
        /// Setting DialogResult on a form shown with ShowDialog ends its modal loop, so this closes
        /// the dialog with that result.
        /// </summary>
        public void Close(DialogResult result) => DialogResult = result;

        public event EventHandler BtnOkClicked;
        public event EventHandler BtnCancelClicked;

        /// <summary>
        /// An empty message removes the error icon from the box.
        /// </summary>
        public void SetError(string message) => errorProvider.SetError(textBoxCode, message);
    }
}
