using System.Collections;
using System.IO.Ports;
using System.Windows.Forms;
using ModbusCommandsLib;
using ModbusKonfigurator;
using Xunit;

[Collection("Device")]
public class SearchTests
{
    static ModbusModem Modem(Transmitter tx, int baud, Parity parity) =>
        new ModbusModem(Globals.ModemAccessEvent) { PortName = tx.Link, BaudRate = baud, Parity = parity, StopBits = StopBits.One };

    // As the Scan button does; the window's messages are pumped until the search enables Scan again.
    static void Scan(SearchDialogBase dlg, IList probes)
    {
        dlg.Handle.ToString();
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
            foreach (var (baud, parity) in new[] { (9600, Parity.Even), (28800, Parity.Odd), (28800, Parity.Even) })
            {
                var device = new APC2000ALWMDevice(1);
                probes.Add(new ModbusCommandTransaction(Modem(tx, baud, parity), device, new APC2000ALWMDevice.ModbusCommand105(device, 1)));
            }
            Scan(dlg, probes);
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
            for (byte a = 1; a <= 3; a++)
            {
                var device = new APC2000ALWMDevice(a);
                probes.Add(new ModbusCommandTransaction(Modem(tx, 9600, Parity.Even), device, new APC2000ALWMDevice.ModbusCommand43(device)));
            }
            Scan(dlg, probes);
            dlg.Presenter.Apply();
            Assert.Same(before, Globals.Device);
            dlg.Presenter.DeviceSelected(0);
            dlg.Presenter.Apply();
            Assert.Equal(2, ((PC28ModbusDevice)Globals.Device).ModbusAddress);
            Assert.Single(Globals.DevicesWithModems);
        }
    }
}
