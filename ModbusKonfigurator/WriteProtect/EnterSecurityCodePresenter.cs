/*
 * On OK, validates the typed code with CustomerSecurityCode.Error and shows the message, where an
 * empty one clears the mark. The view closes with OK only when the code is valid; Cancel closes it
 * at once.
 */
using System.Windows.Forms;

namespace ModbusKonfigurator.WriteProtect
{
    public class EnterSecurityCodePresenter
    {
        public EnterSecurityCodePresenter(IEnterSecurityCodeView view)
        {
            view.BtnOkClicked += (s, e) =>
            {
                string error = CustomerSecurityCode.Error(view.CustomerSecurityCode);
                view.SetError(error);
                if (error == "")
                    view.Close(DialogResult.OK);
            };
            view.BtnCancelClicked += (s, e) => view.Close(DialogResult.Cancel);
        }
    }
}
