// SKELETON: replaced in issue 11
using System;
using System.Windows.Forms;
namespace ModbusKonfigurator.WriteProtect
{
    public class EnterSecurityCodeDlg : Form, IEnterSecurityCodeView
    {
        public string CustomerSecurityCode => throw new NotImplementedException();
        public void Close(DialogResult result) => throw new NotImplementedException();
        public event EventHandler BtnOkClicked;
        public event EventHandler BtnCancelClicked;
        public void SetError(string message) => throw new NotImplementedException();
    }
    public class EnterSecurityCodePresenter
    {
        public EnterSecurityCodePresenter(IEnterSecurityCodeView view) => throw new NotImplementedException();
    }
    internal class ChangeSecurityCodeDlg : Form, IChangeSecurityCodeView
    {
        public string OldSecurityCode => throw new NotImplementedException();
        public string NewSecurityCode => throw new NotImplementedException();
        public string RepeatedSecurityCode => throw new NotImplementedException();
        public void SetErrorOldSecurityCode(string message) => throw new NotImplementedException();
        public void SetErrorNewSecurityCode(string message) => throw new NotImplementedException();
        public void SetErrorRetypeNewSecurityCode(string message) => throw new NotImplementedException();
        public event EventHandler OnBtnOkClicked;
        public event EventHandler OnBtnCancelClicked;
        public void Close(DialogResult result) => throw new NotImplementedException();
    }
    internal class ChangeSecurityCodePresenter
    {
        public ChangeSecurityCodePresenter(IChangeSecurityCodeView view) => throw new NotImplementedException();
    }
    public class CustomerSecurityCode
    {
        public CustomerSecurityCode(string code) => throw new NotImplementedException();
        public byte[] Code => throw new NotImplementedException();
    }
}
