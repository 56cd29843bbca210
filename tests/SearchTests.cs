/*
 * Drives the search dialogs without showing them, probing a Transmitter through
 * ModbusCommandTransactions. Each probe pairs a serial line setting with a device address. Only a
 * probe that matches the transmitter's own setting should be listed. A presenter's Apply must
 * change Globals.Device and Globals.DevicesWithModems only after DeviceSelected has picked an
 * entry. The third test instead runs the real dialog, opened from the HART presenter, and answers
 * it from the Ui.Answer callback.
 */
using System.Collections;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using ModbusCommandsLib;
using ModbusKonfigurator;
using Xunit;

[Collection("Device")]
public class SearchTests
{
    /// <summary>
    /// All probes share Globals.ModemAccessEvent and the transmitter's port. Only the baud rate and
    /// parity vary, and stop bits are fixed at one.
    /// </summary>
    static ModbusModem Modem(Transmitter tx, int baud, Parity parity) =>
        new ModbusModem(Globals.ModemAccessEvent) { PortName = tx.Link, BaudRate = baud, Parity = parity, StopBits = StopBits.One };

    // As the Scan button does; the window's messages are pumped until the search enables Scan again.
    static void Scan(SearchDialogBase dlg, IList probes)
    {
        // Reading Handle creates the window handle of a dialog that is never shown, before the
        // search begins.
        dlg.Handle.ToString();
        // Search sets the flag back once it finishes, which ends the loop below.
        dlg.ScanButtonEnabled = false;
        dlg.Presenter.Search(probes);
        while (!dlg.ScanButtonEnabled)
            Application.DoEvents();
    }

    [Fact]
    public void NewSearchFindsTheTransmitterAtItsOwnBaudRateAndParityOnly()
    {
        using (var tx = new Transmitter("--mode modbus --baud 28800"))
        {
            var dlg = new NewSearchDialog();
            dlg.Presenter = new NewSearchPresenter(dlg);
            var probes = new ArrayList();
            // Of the three line settings, only the last matches a transmitter started at 28800
            // baud. The 28800 odd probe must fail on parity alone.
            foreach (var (baud, parity) in new[] { (9600, Parity.Even), (28800, Parity.Odd), (28800, Parity.Even) })
            {
                var device = new APC2000ALWMDevice(1);
                probes.Add(new ModbusCommandTransaction(Modem(tx, baud, parity), device, new APC2000ALWMDevice.ModbusCommand105(device, 1)));
            }
            Scan(dlg, probes);
            // Entry 0 is the only device found, and Apply records it with its modem.
            dlg.Presenter.DeviceSelected(0);
            dlg.Presenter.Apply();
            var found = Assert.Single(Globals.DevicesWithModems);
            Assert.Equal(28800, found.Modem.BaudRate);
            Assert.Equal(Parity.Even, found.Modem.Parity);
        }
    }

    [Fact]
    public void ScanByAddressListsTheTransmitterAtItsAddressOnlyAndOnlyAnAppliedSelectionSetsIt()
    {
        using (var tx = new Transmitter("--mode modbus --address 2"))
        {
            var before = Globals.Device;
            var dlg = new SearchDialog();
            dlg.Presenter = new SearchPresenter(dlg, null);
            var probes = new ArrayList();
            // Probes addresses 1, 2 and 3 at one line setting, and only address 2 answers.
            for (byte a = 1; a <= 3; a++)
            {
                var device = new APC2000ALWMDevice(a);
                probes.Add(new ModbusCommandTransaction(Modem(tx, 9600, Parity.Even), device, new APC2000ALWMDevice.ModbusCommand43(device)));
            }
            Scan(dlg, probes);
            // Without a selection, Apply must leave Globals.Device as it was.
            dlg.Presenter.Apply();
            Assert.Same(before, Globals.Device);
            dlg.Presenter.DeviceSelected(0);
            dlg.Presenter.Apply();
            Assert.Equal(2, ((PC28ModbusDevice)Globals.Device).ModbusAddress);
            Assert.Single(Globals.DevicesWithModems);
        }
    }

    [Fact]
    public void ScanByAddressInConfigurationModeListsTheTransmitterAtItsPollingAddressOnlyAndOkReadsIt()
    {
        using (new Transmitter("--poll 0"))
        {
            MainForm form = Ui.LoadMainView();
            Button[] buttons = null; // Scan, OK, Cancel
            // The HART modem is the serial port used by the search, so its read timeouts are
            // lowered for the test and put back after it.
            var port = (ModbusSerialInterface.SerialPort)Globals.HartModem;
            var (constant, multiplier) = (port.ReadTotalTimeoutConstant, port.ReadTotalTimeoutMultiplier);
            port.ReadTotalTimeoutConstant = 200; // 0.4 s instead of 1.2 s for each of the 45 tries that get no answer
            port.ReadTotalTimeoutMultiplier = 0;
            // The callback sees each form that appears. On the first call it clicks Scan. Later
            // calls are ignored while Scan is disabled. Once Scan is enabled again, the callback
            // picks the result and closes the dialog.
            using (new Ui.Answer(f =>
            {
                if (!(f is SearchDialog dlg) || buttons != null && !dlg.ScanButtonEnabled)
                    return false;
                if (buttons == null)
                {
                    buttons = dlg.Controls.OfType<Button>().ToArray();
                    buttons[0].PerformClick();
                    dlg.ScanButtonEnabled = false; // until the search ends, as in Scan above
                    return false;
                }
                var list = dlg.Controls.OfType<ListBox>().Single(); // the one device found and OK, or else Cancel
                list.SelectedIndex = list.Items.Count == 1 ? 0 : -1;
                buttons[list.SelectedIndex == 0 ? 1 : 2].PerformClick();
                return true;
            }))
                form.HartPresenter.SearchDevice();
            (port.ReadTotalTimeoutConstant, port.ReadTotalTimeoutMultiplier) = (constant, multiplier);
            var found = Assert.Single(Globals.DevicesWithModems);
            Assert.Equal(0, ((PC28ModbusDevice)found.Device).PollingAddress);
            // OK must read the device found into the main window, its tag and polling address
            // included.
            Assert.Equal("PT-SIM", form.Tag);
            Assert.Equal("0", form.PoolingAddress);
            Ui.Close(form);
        }
    }
}
