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
        process = new Process { StartInfo = new ProcessStartInfo("python3", $"\"{script}\" {Link} {options}") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true } };
        var started = new ManualResetEvent(false);
        process.OutputDataReceived += (s, e) => { lock (Requests) Requests.Add(e.Data); started.Set(); };
        process.Start();
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        started.WaitOne(5000);
        Globals.DevicesWithModems = new List<DeviceWithModem>();
        Globals.ModemAccessEvent.WaitOne(); // a continuous read stopped by another test may still be in its last exchange
        Globals.HartModem.PortName = Globals.ModbusModem.PortName = Link;
        Globals.ModemAccessEvent.Set();
        ModbusKonfigurator.Properties.Settings.Default.PortName = Link;
    }

    public bool Answered(string request)
    {
        lock (Requests) return Requests.Any(r => r != null && r.Contains(request));
    }

    public string[] Take()
    {
        lock (Requests) { var taken = Requests.ToArray(); Requests.Clear(); return taken; }
    }

    /// <summary>
    /// The device stops answering; its link stays.
    /// </summary>
    public void Pause() => Process.Start("kill", "-STOP " + process.Id).WaitForExit();

    public void Dispose()
    {
        if (!process.HasExited)
            process.Kill();
        process.WaitForExit();
        File.Delete(Link);
    }
}

public static class Ui
{
    /// <summary>
    /// Answers each dialog that opens on this thread until disposed, as a user would: act answers
    /// a dialog and tells whether it did; Count tells how many it answered.
    /// </summary>
    public sealed class Answer : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
        public int Count;

        public Answer(Func<Form, bool> act)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    if (form.Modal && act(form))
                        Count++;
            };
            timer.Start();
        }

        /// <summary>
        /// Each message box, or each dialog the given test picks, gets the given result.
        /// </summary>
        public Answer(DialogResult result, Func<Form, bool> which = null)
            : this(form => (which ?? IsMessageBox)(form) && Give(form, result))
        {
        }

        public static bool IsMessageBox(Form form) => form.GetType().Name.Contains("MessageBox");

        public static bool Give(Form form, DialogResult result)
        {
            form.DialogResult = result;
            return true;
        }

        public void Dispose() => timer.Dispose();
    }

    public static MainForm LoadMainView()
    {
        var loader = new WindowViewLoader();
        loader.LoadMainView();
        loader.LastLoadedView.Show();
        Application.DoEvents();
        return (MainForm)loader.LastLoadedView;
    }

    /// <summary>
    /// Closes the window as the user does, confirming when it asks.
    /// </summary>
    public static void Close(MainForm form)
    {
        using (new Answer(DialogResult.Yes))
            form.Close();
        Globals.ModemAccessEvent.WaitOne(); // the stopped reading's last exchange is over
        Globals.ModemAccessEvent.Set();
    }
}
