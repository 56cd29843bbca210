/*
 * Checks the change-code dialog when OK is pressed. The old and new codes must each pass
 * CustomerSecurityCode.Error, and the repeat must equal the new one. Every field is given its
 * message, and an empty one clears an earlier mark. The view closes with OK only when all three
 * messages are empty; Cancel closes it at once.
 */
using System;
using System.Windows.Forms;

namespace ModbusKonfigurator.WriteProtect
{
    /// <summary>
    /// The repeat is compared without case, as both spellings give the same code.
    /// </summary>
    internal class ChangeSecurityCodePresenter
    {
        public ChangeSecurityCodePresenter(IChangeSecurityCodeView view)
        {
            view.OnBtnOkClicked += (s, e) =>
            {
                string oldError = CustomerSecurityCode.Error(view.OldSecurityCode);
                string newError = CustomerSecurityCode.Error(view.NewSecurityCode);
                string repeatError = string.Equals(view.RepeatedSecurityCode, view.NewSecurityCode, StringComparison.OrdinalIgnoreCase)
                    ? "" : "The repeated code differs from the new one";
                view.SetErrorOldSecurityCode(oldError);
                view.SetErrorNewSecurityCode(newError);
                view.SetErrorRetypeNewSecurityCode(repeatError);
                if (oldError + newError + repeatError == "")
                    view.Close(DialogResult.OK);
            };
            view.OnBtnCancelClicked += (s, e) => view.Close(DialogResult.Cancel);
        }
    }
}
