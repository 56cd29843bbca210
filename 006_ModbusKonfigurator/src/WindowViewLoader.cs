using System.Collections;
using System.Windows.Forms;
using ModbusKonfigurator.Modbus;
using Progress;

namespace ModbusKonfigurator
{
    /// <summary>
    /// Creates the main window with its presenters, and opens the dialogs over it.
    /// </summary>
    public class WindowViewLoader : ViewLoader
    {
        private MainForm mainForm;

        public Form LastLoadedView { get; private set; }

        public void LoadMainView()
        {
            mainForm = new MainForm();
            var modbusPresenter = new ModbusPresenter(mainForm.ModbusView, this);
            var hartPresenter = new HartPresenter(mainForm.HartView, this);
            modbusPresenter.HartPresenter = hartPresenter;
            hartPresenter.ModbusPresenter = modbusPresenter;
            mainForm.HartPresenter = hartPresenter;
            mainForm.ModbusPresenter = modbusPresenter;
            LastLoadedView = mainForm;
        }

        public void LoadModbusView()
        {
            mainForm.ModbusView.ViewModbusTab();
        }

        public void LoadSettingsView()
        {
            using (var dlg = new SettingsDialog())
                dlg.ShowDialog(mainForm);
        }

        public DialogResult OpenProgressDialog(IList transactions, string title)
        {
            using (var dlg = new ProgressDialog { Text = title })
            {
                var presenter = new CommandExecutePresenter(dlg, transactions);
                dlg.Shown += (s, e) => presenter.Execute();
                return dlg.ShowDialog(mainForm);
            }
        }

        public DialogResult OpenSearchDialog(IList transactions, string title)
        {
            using (var dlg = new SearchDialog { Text = title })
            {
                dlg.Presenter = new SearchPresenter(dlg, transactions);
                dlg.StartSearch += (s, e) => dlg.Presenter.Search(transactions);
                return dlg.ShowDialog(mainForm);
            }
        }

        public DialogResult OpenNewSearchDialog(IList transactions, string title)
        {
            using (var dlg = new NewSearchDialog { Text = title })
            {
                dlg.Presenter = new NewSearchPresenter(dlg) { OwnerView = mainForm.HartView };
                dlg.StartSearch += (s, e) => dlg.Presenter.Search(transactions);
                return dlg.ShowDialog(mainForm);
            }
        }

        public DialogResult OpenCalibrationDialog(string title)
        {
            throw new System.NotImplementedException();
        }

        public DialogResult OpenDacCalibrationDialog(string title)
        {
            throw new System.NotImplementedException();
        }

        public DialogResult OpenFixedCurrentModeDialog()
        {
            throw new System.NotImplementedException();
        }

        public IPopupView OpenPopupView()
        {
            var popup = new PopupView();
            popup.Show(mainForm);
            return popup;
        }
    }
}
