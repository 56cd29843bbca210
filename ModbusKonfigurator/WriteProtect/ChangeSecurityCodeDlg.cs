/*
 * Asks for the old code and for the new code twice, in masked fields that take at most eight
 * characters, and leaves all checking to whoever handles its events. OK only raises an event; the
 * handler reads the three texts, marks any bad field through the error setters and ends the dialog
 * with Close(result).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ModbusKonfigurator.WriteProtect
{
    internal class ChangeSecurityCodeDlg : Form, IChangeSecurityCodeView
    {
        private readonly TextBox textBoxOld = CodeBox(12), textBoxNew = CodeBox(40), textBoxRepeated = CodeBox(68);
        private readonly ErrorProvider errorProvider = new ErrorProvider();

        /// <summary>
        /// MaxLength stops typing after eight characters; whether they are hex digits is not
        /// checked here.
        /// </summary>
        private static TextBox CodeBox(int y) => new TextBox { Location = new Point(200, y), Size = new Size(80, 20), MaxLength = 8, PasswordChar = '*' };

        /// <summary>
        /// The label sits 3 pixels below the field's top so that its text lines up with the text
        /// box.
        /// </summary>
        private static Label CodeLabel(string text, int y) => new Label { Text = text, Location = new Point(12, y + 3), AutoSize = true };

        public ChangeSecurityCodeDlg()
        {
            var btnOk = new Button { Text = "OK", Location = new Point(124, 104), Size = new Size(75, 23) };
            var btnCancel = new Button { Text = "Cancel", Location = new Point(205, 104), Size = new Size(75, 23) };
            // OK has no DialogResult, so clicking it leaves the form open until the handler calls
            // Close(result).
            btnOk.Click += (s, e) => OnBtnOkClicked?.Invoke(this, e);
            btnCancel.Click += (s, e) => OnBtnCancelClicked?.Invoke(this, e);
            Text = "Change customer security code";
            ClientSize = new Size(312, 139);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] {
                CodeLabel("Old code (8 hex digits):", 12), textBoxOld,
                CodeLabel("New code (8 hex digits):", 40), textBoxNew,
                CodeLabel("Repeat the new code:", 68), textBoxRepeated, btnOk, btnCancel });
        }

        public string OldSecurityCode => textBoxOld.Text;
        public string NewSecurityCode => textBoxNew.Text;
        public string RepeatedSecurityCode => textBoxRepeated.Text;

        /// <summary>
        /// An empty message clears the error mark on that field.
        /// </summary>
        public void SetErrorOldSecurityCode(string message) => errorProvider.SetError(textBoxOld, message);
        public void SetErrorNewSecurityCode(string message) => errorProvider.SetError(textBoxNew, message);
        public void SetErrorRetypeNewSecurityCode(string message) => errorProvider.SetError(textBoxRepeated, message);

        public event EventHandler OnBtnOkClicked;
        public event EventHandler OnBtnCancelClicked;

        /// <summary>
        /// Setting DialogResult on a modal form ends ShowDialog with that result.
        /// </summary>
        public void Close(DialogResult result) => DialogResult = result;
    }
}
