/*
 * Change-security-code dialog: the old, new and repeated codes are readable, errors are reported
 * per field through the setter methods, and Close ends the dialog with a result.
 */
using System;
using System.Windows.Forms;

namespace ModbusKonfigurator.WriteProtect
{
    interface IChangeSecurityCodeView
    {
        string OldSecurityCode { get; }
        string NewSecurityCode { get; }
        string RepeatedSecurityCode { get; }

        void SetErrorOldSecurityCode(string message);
        void SetErrorNewSecurityCode(string message);
        void SetErrorRetypeNewSecurityCode(string message);
        event EventHandler OnBtnOkClicked;
        event EventHandler OnBtnCancelClicked;

        void Close(DialogResult result);
    }
}
