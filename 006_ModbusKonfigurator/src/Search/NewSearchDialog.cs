// SKELETON: replaced in issue 7
using System;
using System.Windows.Forms;
namespace ModbusKonfigurator
{
    public class NewSearchDialog : Form, NewSearchView
    {
        public event EventHandler StartSearch;
        public ISearchPresenter Presenter { get; set; }
        public bool OkButtonEnabled { get; set; }
        public bool ScanButtonEnabled { get; set; }
        public string[] BaudRates { set { } }
        public string[] Parities { set { } }
        public string[] CheckedBaudRates { get; set; }
        public string[] CheckedParities { get; set; }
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
