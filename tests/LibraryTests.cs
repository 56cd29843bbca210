/*
 * Tests the helper libraries without a transmitter. It covers HART frames built and parsed back,
 * reply length checks in command classes, byte and float converters, and localized enum
 * descriptions. It also covers several CommonsLib and Raport2 helpers. Some tests change the
 * thread's UI culture; the enum test restores it in finally.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using CommonsLib;
using ConvertersLib;
using HartFrameLib;
using HartUniversalCommandsLib;
using Xunit;

public class LibraryTests
{
    [Fact]
    public void HartFramesAreParsedBackFromTheirBuffers()
    {
        // The first address byte has its top bit set and the frame carries two data bytes, so
        // Parse must restore the address, the command and the data.
        var request = new LongFrame { Address = new byte[] { 0x80 | 0x1A, 0x06, 0x01, 0x02, 0x03 }, Command = 13, Data = new byte[] { 9, 8 } };
        var parsed = (LongFrame)LongFrame.Parse(request.Buffer);
        Assert.Equal(request.Address, parsed.Address);
        Assert.Equal(13, parsed.Command);
        Assert.Equal(new byte[] { 9, 8 }, parsed.Data);

        var reply = new LongReplyFrame { Address = request.Address, Command = 13, Status = new ResponseStatus(0, 0x40), Data = new byte[] { 7 } };
        var parsedReply = (LongReplyFrame)LongReplyFrame.Parse(reply.Buffer);
        Assert.Equal(new byte[] { 0, 0x40 }, parsedReply.Status.Bytes);
        Assert.Equal(new byte[] { 7 }, parsedReply.Data);

        var shortFrame = new ShortFrame { Address = 3, Command = 0 };
        Assert.Equal(3, ((ShortFrame)ShortFrame.Parse(shortFrame.Buffer)).Address);
        var shortReply = new ShortReplyFrame { Address = 3, Command = 0, Data = new byte[] { 0xFE } };
        Assert.Equal(new byte[] { 0xFE }, ShortReplyFrame.Parse(shortReply.Buffer).Data);

        // Replies that carry only the two status bytes: the minimum frames.
        var statusOnly = new LongReplyFrame { Address = request.Address, Command = 38, Status = new ResponseStatus(0, 0x40) };
        Assert.Equal(new byte[] { 0, 0x40 }, LongReplyFrame.Parse(statusOnly.Buffer).Status.Bytes);
        Assert.Empty(ShortReplyFrame.Parse(new ShortReplyFrame { Address = 3, Command = 38 }.Buffer).Data);

        // One flipped bit near the end of the built buffer must make TryParse refuse the frame.
        byte[] corrupt = request.Buffer;
        corrupt[corrupt.Length - 2] ^= 1;
        Assert.False(LongFrame.TryParse(corrupt, out _));
    }

    [Fact]
    public void AnUnsetDateIsSkippedAndRepliesShorterThanTheirByteCountAreRejected()
    {
        var device = new ModbusCommandsLib.PC28ModbusDevice();
        // A 21-byte Command 13 reply with only the packed tag filled in; every other byte, the
        // date included, is zero.
        var reply = new byte[21];
        new PackedAscii("PT-SIM", 8).Buffer.CopyTo(reply, 0);
        Assert.True(new HartUniversalCommandDevice.Command13(device).SetData(reply)); // date 00-00-1900: not set
        Assert.Equal("PT-SIM", device.Tag.ToString().Trim());

        // The first byte announces 6 data bytes but fewer follow, so SetData refuses the reply.
        Assert.False(new ModbusCommandsLib.PC28ModbusDevice.ModbusCommand0(device, 1).SetData(new byte[] { 6, 0, 0x1C, 1, 2, 3 }));
        var read = new ModbusCommandsLib.PC28ModbusDevice.ModbusCommand3(device, 0, 2);
        // Two registers need 4 data bytes; a count of 4 followed by only 3 bytes, or an empty
        // reply, is refused.
        Assert.False(read.SetData(new byte[] { 4, 0, 0, 0 }));
        Assert.False(read.SetData(new byte[0]));
    }

    [Fact]
    public void ConvertersRoundTripFloatsAndIntegers()
    {
        var buffer = new byte[6];
        Converters.SetFloat(-12.5f, buffer, 1);
        Assert.Equal(-12.5f, Converters.GetFloat(buffer, 1));
        // Big-endian: 1 × 256 + 2 = 258.
        Assert.Equal(258, Converters.GetInt16(new byte[] { 1, 2 }, 0));
        Assert.Equal(new byte[] { 3, 2, 1 }, new byte[] { 1, 2, 3 }.SwapBytes());
        Assert.Equal(1.0f, Converters.SwapWords(Converters.SwapWords(1.0f)));
        foreach (float value in new[] { 1.0f, -3.75f, 0f, 1234.5f })
            Assert.Equal(value, Converters.MSP430_2_IEE754(Converters.IEE754_2_MSP430(value), 0));
        // Text that does not parse gives 0 instead of an exception.
        Assert.Equal(0, Converters.ToInt("x"));
    }

    [Fact]
    public void EnumDescriptionsFollowTheUiLanguage()
    {
        // The UI culture is restored in finally, so later tests on this thread keep the culture
        // they had.
        CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
        try
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            Assert.Equal("Square root", TransferFunctionCodes.Square_root.GetDescription());
            // 'special' and 'kPa' differ from the member names only in case, and the Polish text
            // below is a description, so Parse matches both.
            Assert.Equal(TransferFunctionCodes.Special, ConvertersLib.Enum.Parse(typeof(TransferFunctionCodes), "special"));
            Assert.Equal(UnitsCodes.kPA, ConvertersLib.Enum.Parse(typeof(UnitsCodes), "kPa"));
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl-PL");
            Assert.Equal("Liniowa", TransferFunctionCodes.Linear.GetDescription());
            Assert.Equal(TransferFunctionCodes.Square_root, ConvertersLib.Enum.Parse(typeof(TransferFunctionCodes), "Pierwiastkowa"));
        }
        finally
        {
            Thread.CurrentThread.CurrentUICulture = saved;
        }
    }

    [Fact]
    public void CommonsHelpersWorkAsTheirCallersUseThem()
    {
        var point = new CommonsLib.Point(1.5f, 2f);
        // The last argument is the number of decimals compared: 1.5 and 1.52 agree to 1 decimal
        // but not to 2.
        Assert.True(point.Equals(new CommonsLib.Point(1.52f, 2f), 1));
        Assert.False(point.Equals(new CommonsLib.Point(1.52f, 2f), 2));
        // X decides the order: 1.5 < 3, even though 2 > 0.
        Assert.True(point.CompareTo(new CommonsLib.Point(3f, 0f)) < 0);

        // Reads three bytes from offset 1, most significant first, giving 0x123456; the low byte
        // 0x56 has bit 1 set.
        var id = new _24BitUInt(new byte[] { 0, 0x12, 0x34, 0x56 }, 1);
        Assert.Equal(0x123456u, (uint)id);
        Assert.True(id[1]);
        Assert.Equal("Index was outside the bounds of the array!", Assert.Throws<ArgumentException>(() => id[25]).Message);

        var writer = new StringWriter();
        var listener = new TextWriterTraceListener(writer);
        Debug.Listeners.Add(listener);
        MessageGenerator.LogExceptionMessage(new Exception("outer", new Exception("inner")), "test");
        Debug.Listeners.Remove(listener);
        Assert.Contains("Exception in", writer.ToString());
        Assert.Contains("inner", writer.ToString());

        Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl-PL");
        CultureInfo seen = null;
        // The thread that ThreadFactory creates runs under the creating thread's UI culture, here
        // pl-PL.
        Thread thread = ThreadFactory.GetThread(() => seen = Thread.CurrentThread.CurrentUICulture);
        thread.Start();
        thread.Join();
        Assert.Equal("pl-PL", seen.Name);
        Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;

        // Halves round away from zero: 2.5 gives 3 and -2.5 gives -3, where banker's rounding
        // would give 2 and -2.
        Assert.Equal(3.0, Raport2.Math.RoundAwayFromZero(2.5, 0));
        Assert.Equal(-3m, Raport2.Math.RoundAwayFromZero(-2.5m, 0));
        Assert.True(Raport2.Byte.TryParse("255", out byte b) && b == 255);
        Assert.False(Raport2.Int32.TryParse("x", out _));
        Assert.Equal(typeof(LibraryTests).Assembly.FullName, Raport2.Assembly.LoadFile(typeof(LibraryTests).Assembly.Location).FullName);
    }
}
