/*
 * Drives the pressure-trim and current-loop calibration presenters through their dialogs and
 * checks what reached the transmitter. Each test runs on a new Transmitter and a freshly connected
 * PC28ModbusDevice. Stored values are read back through another new device with command 129, and
 * the fixed-current state through the status flag that Fixed reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HartFrameLib;
using HartUniversalCommandsLib;
using ModbusCommandsLib;
using ModbusKonfigurator;
using Xunit;
using Dac = ModbusKonfigurator.DAC_Calibration;

[Collection("Device")]
public class CalibrationTests : IDisposable
{
    /// <summary>
    /// xUnit builds one instance per test, so every test talks to its own transmitter process and
    /// link.
    /// </summary>
    readonly Transmitter tx = new Transmitter();

    public CalibrationTests() => Connect();

    public void Dispose() => tx.Dispose();

    // A new device, identified with command 0 so that long frames reach the stand-in.
    static PC28ModbusDevice Connect()
    {
        var device = new PC28ModbusDevice();
        Globals.Device = device;
        new HartShortCommandTransaction(Globals.HartModem, device, new PC28ModbusDevice.Command0(device)).Execute();
        return device;
    }

    /// <summary>
    /// Reads the analog-output-fixed flag from the last status that the current Globals.Device
    /// received.
    /// </summary>
    static bool Fixed() => ((PC28ModbusDevice)Globals.Device).FieldDeviceStatus.Value.HasFlag(FieldDeviceStatusFlags.PrimaryVariableAnalogOutputFixed);

    [Fact]
    public void TrimSendsTypedValueAndUnitAndDeviceStoresThem()
    {
        using (var view = new ModbusKonfigurator.Calibration.CalibrationDialog { SetPointValue = "0.5", SetPointUnit = "bar" })
            new ModbusKonfigurator.Calibration.CalibrationPresenter(view, new WindowViewLoader()).SetUpperTrimPoint();
        // A second, fresh device object ensures that the asserted values come from the
        // transmitter's reply, not from state the presenter left behind.
        var device = Connect();
        new HartLongCommandTransaction(Globals.HartModem, device, new PC28ModbusDevice.HartCommand129(device)).Execute();
        Assert.Equal(0.5f, device.SensorUpperTrimPoint);
        Assert.Equal(UnitsCodes.bar, device.SensorTrimPointUnit);
    }

    [Fact]
    public void FixedCurrentIsReportedBackAndLeavingReturnsToNormal()
    {
        using (var view = new Dac.CalibrationDialog(false) { CurrentValue = "12.5" })
        {
            var presenter = new Dac.CalibrationPresenter(view, new WindowViewLoader());
            presenter.SetCurrent();
            // The dialog shows the current that the device reported back, formatted with three
            // decimals.
            Assert.Equal("12.500", view.CurrentValue);
            Assert.True(Fixed());
            presenter.Leave();
            Assert.False(Fixed());
        }
    }

    [Fact]
    public void CurrentThatDoesNotParseIsRefused()
    {
        var shown = new HashSet<string>();
        using (var view = new Dac.CalibrationDialog(false) { CurrentValue = "4,x" })
        using (new Ui.Answer(DialogResult.OK, f => shown.Add(f.Text) || true))
            new Dac.CalibrationPresenter(view, new WindowViewLoader()).SetCurrent();
        // The only dialog title seen is the error one, since the set collects each answered
        // dialog's title.
        Assert.Equal(new[] { Strings.Error }, shown);
        // No cmd 40 line in the transmitter's output means the refused value was never sent as a
        // fixed current.
        Assert.DoesNotContain(tx.Take(), line => line.Contains("cmd 40"));
    }

    [Fact]
    public void TrimZeroAndGainSendTheMeasuredCurrentsAndDeviceKeepsThem()
    {
        using (var view = new Dac.CalibrationDialog(true))
        {
            var presenter = new Dac.CalibrationPresenter(view, new WindowViewLoader());
            presenter.SetLowCurrent();
            view.CurrentValue = "4.02";
            presenter.TrimZero();
            presenter.SetHighCurrent();
            view.CurrentValue = "19.97";
            presenter.TrimGain();
            presenter.Leave();
        }
        var device = Connect();
        new HartLongCommandTransaction(Globals.HartModem, device, new PC28ModbusDevice.HartCommand129(device)).Execute();
        Assert.Equal(4.02f, device.CurrentLowerTrimPoint);
        Assert.Equal(19.97f, device.CurrentUpperTrimPoint);
    }
}
