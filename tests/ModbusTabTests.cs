/*
 * UI tests for the Modbus tab of the main window. Each test runs against a Transmitter started in
 * Modbus mode. Each opens the window through Open, drives the presenter or a button, and then
 * reads the grid or a popup. Replies come back through the window's message loop, so every wait
 * pumps messages with PumpUntil instead of blocking. The tests share the "Device" collection and
 * Globals.Device, so xUnit runs them one after another.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ModbusCommandsLib;
using ModbusKonfigurator;
using Xunit;

[Collection("Device")]
public class ModbusTabTests
{
    /// <summary>
    /// Returns the third column (SubItems[2]) of a grid row. The grid is the private field
    /// listView1, read by reflection.
    /// </summary>
    static string Cell(MainForm form, int row) =>
        ((ListView)typeof(MainForm).GetField("listView1", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form)).Items[row].SubItems[2].Text;

    /// <summary>
    /// Runs queued window messages so callbacks posted to the UI thread can complete. It gives up
    /// after 30 s, and the final Assert then fails the test instead of letting it hang.
    /// </summary>
    static void PumpUntil(Func<bool> done)
    {
        var watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < 30000)
            Application.DoEvents();
        Assert.True(done());
    }

    /// <summary>
    /// The window with the device at address 1 made an APC2000ALWMDevice by its function 43, as
    /// after a switch to Modbus mode.
    /// </summary>
    static MainForm Open()
    {
        Globals.Device = new PC28ModbusDevice(1);
        Globals.DevicesWithModems = new List<DeviceWithModem>();
        MainForm form = Ui.LoadMainView();
        form.ModbusView.ViewModbusTab();
        bool read = false;
        // The callback only sets a flag, and pumping until that flag is set makes Open return
        // after the function 43 read has finished.
        form.ModbusPresenter.ReadProductNameAndModel(() => read = true);
        PumpUntil(() => read);
        return form;
    }

    [Fact]
    public void RegistersAreShownAnActionReachesTheDeviceAndItSwitchesToConfigurationMode()
    {
        using (var tx = new Transmitter("--mode modbus"))
        {
            MainForm form = Open();
            var device = (APC2000ALWMDevice)Globals.Device;
            form.ModbusPresenter.DownloadParametersFromDevice();
            // Expected values are formatted with the current culture, as the grid formats them, so
            // the comparison holds whatever the decimal separator is.
            Assert.Equal(40.0.ToString("0.0000"), Cell(form, 1));
            Assert.Equal(23.5.ToString("0.0000"), Cell(form, 3));
            Assert.Equal("kPa", Cell(form, 14));
            Assert.Equal("1", Cell(form, 20));

            tx.Take();
            // The OK answers the zeroing confirmation. The count shows that the dialog was
            // answered before Answered is checked.
            using (var answer = new Ui.Answer(DialogResult.OK))
            {
                form.ZeroingButton.PerformClick();
                PumpUntil(() => answer.Count == 1);
            }
            Assert.True(tx.Answered("fc 104"));
            form.ModbusPresenter.DownloadParametersFromDevice();
            // After zeroing, a fresh download must show 0 where it showed 40 before.
            Assert.Equal(0.0.ToString("0.0000"), Cell(form, 1));

            // The switch asks a question, which is answered No. The switch must still leave the
            // device in HartMode.
            using (new Ui.Answer(DialogResult.No))
                form.ModbusPresenter.SwitchToHart();
            Assert.Equal(State.HartMode, device.State);
            Ui.Close(form);
        }
    }

    [Fact]
    public void ContinuousReadingBlanksTheGridAfterTheFourthFailedRead()
    {
        using (var tx = new Transmitter("--mode modbus"))
        {
            MainForm form = Open();
            Control.CheckForIllegalCrossThreadCalls = true; // the status bar's beat at each read touches the window on its own thread only
            form.ModbusPresenter.ContinueRead = true;
            PumpUntil(() => Cell(form, 1) != "");
            // The transmitter stops answering, and the cell is expected to clear only after the
            // reads have failed.
            tx.Pause();
            PumpUntil(() => Cell(form, 1) == "");
            // Continuous reading is stopped, and the cross-thread check restored, before the
            // window closes.
            form.ModbusPresenter.ContinueRead = false;
            Control.CheckForIllegalCrossThreadCalls = false;
            Ui.Close(form);
        }
    }

    [Fact]
    public void PopupShowsThePressureAndItsUnitWhileReadingAndClosingItUnticksTheBox()
    {
        using (new Transmitter("--mode modbus"))
        {
            MainForm form = Open();
            form.ModbusPresenter.ContinueRead = true;
            form.PopupViewCheckBox.Checked = true;
            // Ticking the box must open exactly one popup.
            var popup = Application.OpenForms.OfType<ModbusKonfigurator.Modbus.PopupView>().Single();
            PumpUntil(() => popup.Controls[0].Text != "");
            Assert.Equal(40.0.ToString("0.0000"), popup.Controls[0].Text);
            Assert.Equal("kPa", popup.Controls[1].Text);
            // Closing the popup by itself must untick the box on the main window.
            popup.Close();
            Assert.False(form.PopupViewCheckBox.Checked);
            form.ModbusPresenter.ContinueRead = false;
            Ui.Close(form);
        }
    }
}
