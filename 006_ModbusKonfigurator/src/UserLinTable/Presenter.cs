// SKELETON: replaced in issue 13
using System;
using System.Collections;
using System.Windows.Forms;
namespace ModbusKonfigurator.UserLinTable
{
    public class Presenter
    {
        public Presenter(UserTableEditorForm view, Func<IList, DialogResult> openProgressDialog) => throw new NotImplementedException();
    }
}
