/*
 * Tests the settings dialog, its effect on the two modems, and what Settings.Default saves to
 * disk. It also checks an error report for a port that cannot open and the Polish culture. The
 * constructor saves the four port settings as loaded from disk. Dispose writes them back to
 * Settings.Default and the modems, clears Language and saves, so each test starts from the same
 * stored state.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommandTransactionLib;
using ConvertersLib;
using ModbusCommandsLib;
using ModbusKonfigurator;
using ModbusKonfigurator.Properties;
using Xunit;

[Collection("Device")]
public class SettingsTests : IDisposable
{
    /// <summary>
    /// Port name, baud rate, parity and stop bits, in the order used by both Saved and Line, so the
    /// arrays can be compared element by element.
    /// </summary>
    readonly object[] saved;
    static object[] Saved() => new object[] { Settings.Default.PortName, Settings.Default.BaudRate, Settings.Default.Parity, Settings.Default.StopBits };
    static object[] Line(IModem m) => new object[] { m.PortName, m.BaudRate, m.Parity, m.StopBits };

    // Dispose puts back what was saved on disk.
    public SettingsTests()
    {
        // Reload discards in-memory changes from earlier tests, so saved holds what is on disk.
        Settings.Default.Reload();
        saved = Saved();
        Globals.DevicesWithModems = new DeviceWithModem[0];
    }

    public void Dispose()
    {
        Settings.Default.Language = "";
        Settings.Default.PortName = Globals.HartModem.PortName = Globals.ModbusModem.PortName = (string)saved[0];
        Settings.Default.BaudRate = Globals.ModbusModem.BaudRate = (int)saved[1];
        Settings.Default.Parity = Globals.ModbusModem.Parity = (Parity)saved[2];
        Settings.Default.StopBits = Globals.ModbusModem.StopBits = (StopBits)saved[3];
        Settings.Default.Save();
    }

    [Fact]
    public void ChosenSettingsReachModemsAndComeBackAfterReloadCancelKeepsThem()
    {
        // These are set in memory before the window loads, so the line the window gives the Modbus
        // modem is known.
        Settings.Default.BaudRate = 9600;
        Settings.Default.Parity = Parity.Even;
        Settings.Default.StopBits = StopBits.One;
        var form = Ui.LoadMainView();
        using (new Ui.Answer(f =>
        {
            if (!(f is SettingsDialog d))
                return false;
            // A port is typed and then cancelled. The check below expects the saved port to
            // remain, together with the values set above.
            d.PortBox.Text = "/tmp/ttyNO";
            d.CancelButton.PerformClick();
            return true;
        }))
            form.HartPresenter.SettingsActionInvoked();
        Assert.Equal(new[] { saved[0], 9600, Parity.Even, StopBits.One }, Line(Globals.ModbusModem));
        bool locked = false;
        using (new Ui.Answer(f =>
        {
            if (!(f is SettingsDialog d))
                return false;
            // Records whether the dialog opened with default settings on and the baud rate and
            // stop bits boxes disabled.
            locked = d.PortDefaultSettings && !d.BaudBox.Enabled && !d.StopBitsBox.Enabled;
            d.DefaultBox.Checked = false;
            d.PortBox.Text = "/tmp/ttyST";
            d.BaudBox.SelectedItem = "19200";
            // Per the chosen values below, parity index 0 is None and stop bits index 1 is Two.
            d.ParityBox.SelectedIndex = 0;
            d.StopBitsBox.SelectedIndex = 1;
            d.OkButton.PerformClick();
            return true;
        }))
            form.HartPresenter.SettingsActionInvoked();
        Ui.Close(form);
        Settings.Default.Reload();
        var chosen = new object[] { "/tmp/ttyST", 19200, Parity.None, StopBits.Two };
        Assert.True(locked);
        Assert.Equal(chosen, Saved());
        Assert.Equal(chosen, Line(Globals.ModbusModem));
        // The HART modem takes only the port. Its baud rate, parity and stop bits stay 1200, Odd
        // and One.
        Assert.Equal(new object[] { "/tmp/ttyST", 1200, Parity.Odd, StopBits.One }, Line(Globals.HartModem));
    }

    [Fact]
    public void PortThatDoesNotOpenIsReportedByTheJob()
    {
        var form = Ui.LoadMainView();
        Globals.ModbusModem.PortName = "/tmp/ttyNONE";
        string text = null, caption = null;
        using (new Ui.Answer(f =>
        {
            if (!Ui.Answer.IsMessageBox(f))
                return false;
            // The message text sits in a private field of the message box form, so it is read by
            // reflection.
            text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            caption = f.Text;
            return Ui.Answer.Give(f, DialogResult.Abort);
        }))
            form.ModbusPresenter.DownloadParametersFromDevice();
        Ui.Close(form);
        Assert.Equal("The system cannot find the file specified.", text);
        Assert.Equal("Exception in ModbusSerialInterface", caption);
    }

    [Fact]
    public void PolishLanguageGivesPolishModeText()
    {
        Settings.Default.Language = "pl";
        string mode = null;
        // The culture is set on the thread before it starts, so GetDescription on that thread uses
        // the Polish text.
        var thread = new Thread(() => mode = State.ModbusMode.GetDescription());
        Program.SetCurrentUICulture(thread);
        thread.Start();
        thread.Join();
        Assert.Equal("Tryb Modbus", mode);
    }
}
