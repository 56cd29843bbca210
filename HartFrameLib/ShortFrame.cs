/*
 * Request frame with start byte 0x02 and a one-byte address, built for sending or recovered from
 * received bytes. TryParse counts up to 21 0xFF preambles, then checks the start byte, byte count
 * and XOR checksum before creating the frame. Parse throws when TryParse fails.
 */
using System;

namespace HartFrameLib
{
    public class ShortFrame : HartFrame
    {
        public ShortFrame()
        {
            this.startChar = 0x02;
            address = new byte[1];
        }

        public ShortFrame(int preambles)
            : base(preambles)
        {
            this.startChar = 0x02;
            address = new byte[1];
        }

        public byte Address
        {
            get
            {
                return address[0];
            }
            set
            {
                address[0] = value;
            }
        }

        private byte[] Status
        {
            get
            {
                return null;
            }
        }

        public static bool TryParse(byte[] buffer, out ShortFrame frame)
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

            // At least five bytes must follow the preambles: start byte, address, command, byte
            // count and checksum.
            if (numberOfPreambles + 4 >= buffer.Length)
                return false;

            int index = numberOfPreambles;
            if(buffer[index++] != 0x02)
                return false;

            byte address = buffer[index++];
            byte command = buffer[index++];
            int length = buffer[index++];
            if (length > 25)
                return false;
            // For example, with 5 preambles and no data, crcPosition is 10, so bytes 5-8 are XORed
            // and compared with byte 9.
            int crcPosition = numberOfPreambles + 5 + length;
            if (buffer.Length < crcPosition)
                return false;

            if(ShortFrame.CalcCrc(buffer, numberOfPreambles, crcPosition - 1) != buffer[crcPosition - 1])
                return false;

            // Using the counted preambles makes Length and Buffer match the received frame.
            frame = new ShortFrame(numberOfPreambles);
            frame.Address = address;
            frame.Command = command;
            frame.Data = new byte[length];
            // Data follows the start byte, address, command and byte count, 4 bytes past the
            // preambles.
            Array.Copy(buffer, numberOfPreambles + 4, frame.Data, 0, length);

            return true;
        }

        public static HartFrame Parse(byte[] buffer)
        {
            ShortFrame frame;
            if (ShortFrame.TryParse(buffer, out frame))
                return frame;

            throw new ArgumentException("Invalid buffer data. Not hart frame");
        }
    };
}
