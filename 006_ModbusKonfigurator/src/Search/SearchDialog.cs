// SKELETON: replaced in issue 7
using System;
using System.Windows.Forms;
namespace ModbusKonfigurator
{
    public class SearchDialog : Form, SearchView
    {
        public event EventHandler StartSearch;
        public ISearchPresenter Presenter { get; set; }
        public bool UseRegister3ToDetectDevice => throw new NotImplementedException();
        public bool OkButtonEnabled { get; set; }
        public bool ScanButtonEnabled { get; set; }
        public int FromAddress { get; set; }
        public int ToAddress { get; set; }
        public void AddDevice(string name) => throw new NotImplementedException();
        public void ClearDeviceList() => throw new NotImplementedException();
        public void Begin(int minimum, int maximum) => throw new NotImplementedException();
        public void Begin() => throw new NotImplementedException();
        public void SetRange(int minimum, int maximum) => throw new NotImplementedException();
        public void SetText(string text) => throw new NotImplementedException();
        public void StepTo(int val) => throw new NotImplementedException();
        public void Increment(int val) => throw new NotImplementedException();
        public bool IsAborting => throw new NotImplementedException();
        public void End() => throw new NotImplementedException();
        public void End(DialogResult dialogResult) => throw new NotImplementedException();
    }
}
