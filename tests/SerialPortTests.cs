/*
 * Tests SerialPort against a pseudo-terminal created through libc. A background thread plays the
 * device on the master side. The tests cover a reply split by a gap shorter than the interval
 * timeout, a request with no reply that must fail after the read timeout, and opening a path that
 * does not exist. They also check that Timer measures a 200 ms sleep.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using ModbusSerialInterface;
using Xunit;

public class SerialPortTests
{
    [DllImport("libc")] static extern int posix_openpt(int flags);
    [DllImport("libc")] static extern int grantpt(int fd);
    [DllImport("libc")] static extern int unlockpt(int fd);
    [DllImport("libc")] static extern IntPtr ptsname(int fd);
    [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, IntPtr n);
    [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr n);
    [DllImport("libc")] static extern int close(int fd);

    // The port opens the slave of a fresh pseudo-terminal; the test plays the device on the master.
    static SerialPort OpenPty(out int master)
    {
        master = posix_openpt(0x102); // O_RDWR | O_NOCTTY
        grantpt(master);
        unlockpt(master);
        return new SerialPort(Marshal.PtrToStringAnsi(ptsname(master)));
    }

    [Fact]
    public void SendFrameGetsTheWholeReply()
    {
        var port = OpenPty(out int m);
        byte[] frame = { 1, 3, 0, 0, 0, 1, 0x84, 0x0A }, reply = { 1, 3, 2, 0, 7, 0xF9, 0x86 };
        byte[] seen = new byte[16], got = new byte[16];
        int n = 0;
        var device = new Thread(() =>
        {
            // Captures whatever the port sent, up to 16 bytes, so the test can compare it with the
            // frame.
            n = (int)read(m, seen, (IntPtr)16);
            // The first 3 of the 7 reply bytes. The other 4 follow after the pause.
            write(m, reply, (IntPtr)3);
            Thread.Sleep(150); // a gap shorter than the 250 ms interval timeout, inside the read
            write(m, new byte[] { 0, 7, 0xF9, 0x86 }, (IntPtr)4);
        });
        device.Start();
        var watch = Stopwatch.StartNew();
        Assert.True(port.SendFrame(frame, frame.Length, got, out int received));
        Assert.True(watch.ElapsedMilliseconds < 100 + 600 + 16 * 8); // the 250 ms gap ended the read
        device.Join();
        port.Close();
        close(m);
        // Trims both buffers to the byte counts actually read and received, so Equal compares only
        // real data.
        Array.Resize(ref seen, n);
        Array.Resize(ref got, received);
        Assert.Equal(frame, seen);
        Assert.Equal(reply, got);
    }

    [Fact]
    public void SendFrameWithoutReplyFailsAfterReadTimeout()
    {
        var port = OpenPty(out int m);
        var watch = Stopwatch.StartNew();
        // No thread answers, so SendFrame must return false with 0 bytes received. It must also
        // take at least the time given by the lower bound below.
        Assert.False(port.SendFrame(new byte[] { 1, 3 }, 2, new byte[4], out int received));
        watch.Stop();
        port.Close();
        close(m);
        Assert.Equal(0, received);
        Assert.InRange(watch.ElapsedMilliseconds, 100 + 600 + 4 * 8, 2000);
    }

    [Fact]
    public void OpenMissingPortThrowsReadableError()
    {
        // The message is expected in a fixed wording.
        var e = Assert.Throws<SerialPortException>(() => new SerialPort("/dev/ttyNONE"));
        Assert.Equal("The system cannot find the file specified.", e.Message);
    }

    [Fact]
    public void TimerMeasuresSleep()
    {
        var timer = new ModbusSerialInterface.Timer();
        timer.Start();
        Thread.Sleep(200);
        // Duration is divided by 200, so the ratio is between 0.95 and 2 when the timer reads the
        // 200 ms sleep in milliseconds.
        Assert.InRange(timer.Duration() / 200, 0.95, 2);
    }
}
