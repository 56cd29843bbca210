/*
 * Request frame with start byte 0x82 and a five-byte address, built for sending or recovered from
 * received bytes. TryParse skips up to 21 leading 0xFF bytes and checks the start byte, byte count
 * and XOR checksum; only then does it fill a new frame. Parse wraps TryParse and throws on
 * failure.
 */
using System;

namespace HartFrameLib
{
    public class LongFrame : HartFrame
    {
        public LongFrame()
        {
            this.startChar = 0x82;
            address = new byte[5];
        }

        public LongFrame(int preambles)
            : base(preambles)
        {
            this.startChar = 0x82;
            address = new byte[5];
        }

        public byte[] Address
        {
            get
            {
                return address;
            }
            set
            {
                // Buffer and Length depend on the address being exactly five bytes.
                if(value.Length != 5)
                    throw new ArgumentException("Expected byte[5] type reference");
                address = value;
            }
        }

        private ResponseStatus Status
        {
            get
            {
                return null;
            }
        }

        public static bool TryParse(byte[] buffer, out LongFrame frame)
        {
            int numberOfPreambles = 0;
            frame = null;

            foreach (byte b in buffer)
            {
                if (b != 0xff)
                    break;
                ++numberOfPreambles;
                if (numberOfPreambles > 21)
                    return false;
            }

            // Nine bytes follow the preambles even with no data: start byte, five address bytes,
            // command, byte count and checksum.
            if (numberOfPreambles + 9 > buffer.Length)
                return false;
          
            int index = numberOfPreambles;
            
            if (buffer[index++] != 0x82)
                return false;

            byte[] address = new byte[5];
            address[0] = buffer[index++];
            address[1] = buffer[index++];
            address[2] = buffer[index++];
            address[3] = buffer[index++];
            address[4] = buffer[index++];

            byte command = buffer[index++];
            int length = buffer[index++];
            if (length > 25)
                return false;
            // Index one past the checksum. With 5 preambles and 3 data bytes it is 17, so the
            // checksum is at 16 and the data fills 13-15. Bytes beyond it are ignored.
            int crcPosition = numberOfPreambles + 9 + length;
            if (buffer.Length < crcPosition)
                return false;

            if (LongFrame.CalcCrc(buffer, numberOfPreambles, crcPosition - 1) != buffer[crcPosition - 1])
                return false;

            // Keeping the received preamble count lets Buffer reproduce a frame of the same
            // length.
            frame = new LongFrame(numberOfPreambles);
            frame.Address = address;
            frame.Command = command;
            frame.Data = new byte[length];
            // Data starts after the preambles plus the start byte, address, command and byte
            // count, which are 8 bytes in all.
            Array.Copy(buffer, numberOfPreambles + 8, frame.Data, 0, length);

            return true;
        }

        public static HartFrame Parse(byte[] buffer)
        {
            LongFrame frame;
            if (LongFrame.TryParse(buffer, out frame))
                return frame;

            throw new ArgumentException("Invalid buffer data.");
        }
    };
}
