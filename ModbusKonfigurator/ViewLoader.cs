/*
 * Opens the program's other windows. Load methods take no arguments and return nothing, Open
 * methods show dialogs and return their DialogResult, and OpenPopupView hands the popup back for
 * the caller to manage.
 */
using System.Collections;
using System.Windows.Forms;

namespace ModbusKonfigurator
{
    public interface ViewLoader
    {
        void LoadMainView();
        void LoadModbusView();
        void LoadSettingsView();

        DialogResult OpenProgressDialog(IList transactions, string title);
        DialogResult OpenSearchDialog(IList transactions, string title);
        DialogResult OpenNewSearchDialog(IList transactions, string title);
        DialogResult OpenCalibrationDialog(string title);
        DialogResult OpenDacCalibrationDialog(string title);
        DialogResult OpenFixedCurrentModeDialog();
        Modbus.IPopupView OpenPopupView();
    }
}
