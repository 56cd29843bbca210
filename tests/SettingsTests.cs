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
    readonly object[] saved;
    static object[] Saved() => new object[] { Settings.Default.PortName, Settings.Default.BaudRate, Settings.Default.Parity, Settings.Default.StopBits };
    static object[] Line(IModem m) => new object[] { m.PortName, m.BaudRate, m.Parity, m.StopBits };

    // Dispose puts back what was saved on disk.
    public SettingsTests()
    {
        Settings.Default.Reload();
        saved = Saved();
        Globals.DevicesWithModems = new DeviceWithModem[0];
    }

    // Acts as the user on the first shown form of type T once a modal loop runs.
    static void When<T>(Action<T> act, Func<T, bool> pick = null) where T : Form
    {
        var timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible && (pick == null || pick(x)));
            if (f == null) return;
            timer.Dispose();
            act(f);
        };
        timer.Start();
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
        Settings.Default.BaudRate = 9600;
        Settings.Default.Parity = Parity.Even;
        Settings.Default.StopBits = StopBits.One;
        var form = Ui.LoadMainView();
        When<SettingsDialog>(d => { d.PortBox.Text = "/tmp/ttyNO"; d.CancelButton.PerformClick(); });
        form.HartPresenter.SettingsActionInvoked();
        Assert.Equal(new[] { saved[0], 9600, Parity.Even, StopBits.One }, Line(Globals.ModbusModem));
        bool locked = false;
        When<SettingsDialog>(d =>
        {
            locked = d.PortDefaultSettings && !d.BaudBox.Enabled && !d.StopBitsBox.Enabled;
            d.DefaultBox.Checked = false;
            d.PortBox.Text = "/tmp/ttyST";
            d.BaudBox.SelectedItem = "19200";
            d.ParityBox.SelectedIndex = 0;
            d.StopBitsBox.SelectedIndex = 1;
            d.OkButton.PerformClick();
        });
        form.HartPresenter.SettingsActionInvoked();
        Ui.Close(form);
        Settings.Default.Reload();
        var chosen = new object[] { "/tmp/ttyST", 19200, Parity.None, StopBits.Two };
        Assert.True(locked);
        Assert.Equal(chosen, Saved());
        Assert.Equal(chosen, Line(Globals.ModbusModem));
        Assert.Equal(new object[] { "/tmp/ttyST", 1200, Parity.Odd, StopBits.One }, Line(Globals.HartModem));
    }

    [Fact]
    public void PortThatDoesNotOpenIsReportedByTheJob()
    {
        var form = Ui.LoadMainView();
        Globals.ModbusModem.PortName = "/tmp/ttyNONE";
        string text = null, caption = null;
        When<Form>(f =>
        {
            text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
            caption = f.Text;
            f.DialogResult = DialogResult.Abort;
        }, f => f.GetType().Name == "MessageBoxForm");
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
        var thread = new Thread(() => mode = State.ModbusMode.GetDescription());
        Program.SetCurrentUICulture(thread);
        thread.Start();
        thread.Join();
        Assert.Equal("Tryb Modbus", mode);
    }
}
