/*
 * Creates the main form and its two presenters, links them to each other, and then serves the
 * presenters as the way to open each dialog over the main form. Each dialog method builds the view
 * and its presenter, starts the presenter's work on Shown or on Scan, shows the dialog modally,
 * and disposes it after returning its DialogResult. LoadMainView must run first, because every
 * other method uses mainForm.
 */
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

        /// <summary>
        /// Set only by LoadMainView, to the main form.
        /// </summary>
        public Form LastLoadedView { get; private set; }

        public void LoadMainView()
        {
            mainForm = new MainForm();
            var modbusPresenter = new ModbusPresenter(mainForm.ModbusView, this);
            var hartPresenter = new HartPresenter(mainForm.HartView, this);
            // The two presenters refer to each other, so both are created before either link is
            // set.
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
            // The dialog shows the Modbus modem; the HART modem's line settings are fixed, so OK
            // gives it only the port name. The choice is saved for the next start.
            var modem = Globals.ModbusModem;
            using (var dlg = new SettingsDialog())
            {
                dlg.PortName = modem.PortName;
                dlg.BaudRate = modem.BaudRate;
                dlg.Parity = modem.Parity;
                dlg.StopBits = modem.StopBits;
                // The default box starts ticked only when the modem already uses 9600, Even and
                // One; ticking it runs the dialog's UpdateEnabled and locks the lists.
                dlg.PortDefaultSettings = modem.BaudRate == 9600 && modem.Parity == System.IO.Ports.Parity.Even && modem.StopBits == System.IO.Ports.StopBits.One;
                // On Cancel, neither the modem nor the saved settings change.
                if (dlg.ShowDialog(mainForm) != DialogResult.OK)
                    return;
                // The chained assignment gives the dialog's port name to the Modbus modem, the
                // HART modem and the settings alike.
                Globals.HartModem.PortName = modem.PortName = Properties.Settings.Default.PortName = dlg.PortName;
                Properties.Settings.Default.BaudRate = modem.BaudRate = dlg.BaudRate;
                Properties.Settings.Default.Parity = modem.Parity = dlg.Parity;
                Properties.Settings.Default.StopBits = modem.StopBits = dlg.StopBits;
                // Settings.Save writes every property, including those not changed here.
                Properties.Settings.Default.Save();
            }
        }

        public DialogResult OpenProgressDialog(IList transactions, string title)
        {
            using (var dlg = new ProgressDialog { Text = title })
            {
                var presenter = new CommandExecutePresenter(dlg, transactions);
                // Execution starts on Shown, so the dialog is on screen before the transactions
                // run; ShowDialog returns only once the dialog closes.
                dlg.Shown += (s, e) => presenter.Execute();
                return dlg.ShowDialog(mainForm);
            }
        }

        public DialogResult OpenSearchDialog(IList transactions, string title)
        {
            using (var dlg = new SearchDialog { Text = title })
            {
                dlg.Presenter = new SearchPresenter(dlg, transactions);
                // The search starts only when Scan is clicked, and runs over the same list the
                // presenter was built with.
                dlg.StartSearch += (s, e) => dlg.Presenter.Search(transactions);
                return dlg.ShowDialog(mainForm);
            }
        }

        public DialogResult OpenNewSearchDialog(IList transactions, string title)
        {
            using (var dlg = new NewSearchDialog { Text = title })
            {
                // This presenter gets no transactions when built; they reach it through Search.
                dlg.Presenter = new NewSearchPresenter(dlg) { OwnerView = mainForm.HartView };
                dlg.StartSearch += (s, e) => dlg.Presenter.Search(transactions);
                return dlg.ShowDialog(mainForm);
            }
        }

        public DialogResult OpenCalibrationDialog(string title)
        {
            using (var dlg = new Calibration.CalibrationDialog { Text = title })
            {
                var presenter = new Calibration.CalibrationPresenter(dlg, this);
                // The values are read once the window has appeared.
                dlg.Shown += (s, e) => presenter.Read();
                return dlg.ShowDialog(mainForm);
            }
        }

        public DialogResult OpenDacCalibrationDialog(string title)
        {
            return OpenCurrentDialog(true, title);
        }

        public DialogResult OpenFixedCurrentModeDialog()
        {
            return OpenCurrentDialog(false, "Fixed current mode");
        }

        /// <summary>
        /// The DAC calibration (trim) or fixed-current dialog; closing it returns the output to
        /// normal.
        /// </summary>
        private DialogResult OpenCurrentDialog(bool trim, string title)
        {
            using (var dlg = new DAC_Calibration.CalibrationDialog(trim) { Text = title })
            {
                var presenter = new DAC_Calibration.CalibrationPresenter(dlg, this);
                // Leave runs after ShowDialog returns, whichever way the dialog was closed, and
                // before the dialog is disposed.
                var result = dlg.ShowDialog(mainForm);
                presenter.Leave();
                return result;
            }
        }

        public IPopupView OpenPopupView()
        {
            // Shown modeless with the main form as owner; the caller keeps the returned view to
            // update it.
            var popup = new PopupView();
            popup.Show(mainForm);
            return popup;
        }
    }
}
