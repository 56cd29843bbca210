/*
 * Single-code entry dialog: CustomerSecurityCode is readable, SetError shows a message, and Close
 * ends the dialog with a result.
 */
using System;
using System.Windows.Forms;

namespace ModbusKonfigurator.WriteProtect
{
    public interface IEnterSecurityCodeView
    {
        string CustomerSecurityCode { get; }

        void Close(DialogResult result);
        event EventHandler BtnOkClicked;
        event EventHandler BtnCancelClicked;
        void SetError(string message);
    }
}
