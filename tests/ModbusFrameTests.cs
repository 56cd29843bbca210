/*
 * A frame built from an address, a function code and data must have its CRC appended. Parsing that
 * frame back from the start of a larger, zero-padded receive buffer must give the same fields and
 * a valid CRC, and damaging a CRC byte must make the CRC invalid.
 */
using ModbusFrameLib;
using Xunit;

public class ModbusFrameTests
{
    [Fact]
    public void FrameIsParsedBackFromTheStartOfAReceiveBuffer()
    {
        var sent = new ModbusFrame(0x11, 3, new byte[] { 0x00, 0x6B, 0x00, 0x03 });
        Assert.Equal(new byte[] { 0x11, 0x03, 0x00, 0x6B, 0x00, 0x03, 0x76, 0x87 }, sent.Buffer);

        // The buffer is larger than the frame, so the parse must find the frame's end by itself
        // rather than take the whole 256 bytes.
        var received = new byte[256];
        sent.Buffer.CopyTo(received, 0);
        var parsed = new ModbusFrame(received);
        Assert.True(parsed.IsCRC16Valid);
        Assert.Equal(0x11, parsed.Address);
        Assert.Equal(3, parsed.FC);
        Assert.Equal(new byte[] { 0x00, 0x6B, 0x00, 0x03 }, parsed.Data);

        // Inverts the last frame byte, the second CRC byte.
        received[7] ^= 0xFF;
        Assert.False(new ModbusFrame(received).IsCRC16Valid);
    }
}
