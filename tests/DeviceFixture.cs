using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ModbusKonfigurator;

/// <summary>
/// The transmitter stand-in on a link of its own, with the program's modems and settings pointed
/// at it. Requests keeps the lines it prints, one a request answered.
/// </summary>
public sealed class Transmitter : IDisposable
{
    public readonly string Link = Path.Combine(Path.GetTempPath(), "tx" + Guid.NewGuid().ToString("N").Substring(0, 8));
    public readonly List<string> Requests = new List<string>();
    private readonly Process process;

    public Transmitter(string options = "--mode config")
    {
        string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "stubs", "transmitter.py");
        process = new Process { StartInfo = new ProcessStartInfo("python3", $"\"{script}\" {Link} {options}") { UseShellExecute = false, RedirectStandardOutput = true } };
        var started = new ManualResetEvent(false);
        process.OutputDataReceived += (s, e) => { lock (Requests) Requests.Add(e.Data); started.Set(); };
        process.Start();
        process.BeginOutputReadLine();
        started.WaitOne(5000);
        Globals.HartModem.PortName = Globals.ModbusModem.PortName = Link;
        ModbusKonfigurator.Properties.Settings.Default.PortName = Link;
    }

    public string[] Take()
    {
        lock (Requests) { var taken = Requests.ToArray(); Requests.Clear(); return taken; }
    }

    public void Dispose()
    {
        process.Kill();
        process.WaitForExit();
    }
}

public static class Ui
{
    /// <summary>
    /// Answers each message box or dialog that opens on this thread until the returned timer is
    /// disposed, as a user would, with the given result.
    /// </summary>
    public static IDisposable Answer(DialogResult result, Func<Form, bool> which = null)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                if (form.Modal && (which ?? (f => f.GetType().Name.Contains("MessageBox")))(form))
                    form.DialogResult = result;
        };
        timer.Start();
        return timer;
    }

    public static MainForm LoadMainView()
    {
        var loader = new WindowViewLoader();
        loader.LoadMainView();
        loader.LastLoadedView.Show();
        Application.DoEvents();
        return (MainForm)loader.LastLoadedView;
    }
}
