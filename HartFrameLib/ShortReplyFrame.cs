/*
 * Reply frame with start byte 0x06, a one-byte address and a two-byte response status before the
 * data. New frames start with an all-zero status. TryParse checks the preambles, start byte, byte
 * count and XOR checksum, then splits the counted bytes into status and data. Parse throws when
 * TryParse fails.
 */
using System;

namespace HartFrameLib
{
    public class ShortReplyFrame : HartFrame
    {
        public ShortReplyFrame()
        {
            this.startChar = 0x06;
            address = new byte[1];
            this.status = new ResponseStatus();
        }

        public ShortReplyFrame(int preambles)
            :base(preambles)
        {
            this.startChar = 0x06;
            address = new byte[1];
            this.status = new ResponseStatus();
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

        public static bool TryParse(byte[] buffer, out ShortReplyFrame frame)
        {
            int numberOfPreambles = 0;
            frame = null;

            foreach (byte b in buffer)
            {
                if(b != 0xff)
                    break;
                ++numberOfPreambles;
                if (numberOfPreambles > 21)
                    return false;
            }

            // Seven bytes must follow the preambles: start byte, address, command, byte count, two
            // status bytes and checksum.
            if (numberOfPreambles + 7 > buffer.Length)
                return false;
          
            int index = numberOfPreambles;
            if (buffer[index++] != 0x06)
                return false;

            byte address = buffer[index++];
            byte command = buffer[index++];
            // Here length counts data only: it is the byte count minus the two status bytes, so a
            // count below 2 is rejected.
            int length = buffer[index++] - 2;
            if (length < 0)
                return false;
            if (length > 25)
                return false;
            // For example, with 5 preambles and a byte count of 3, there is one data byte at 11,
            // the checksum is at 12, and crcPosition is 13.
            int crcPosition = numberOfPreambles + 5 + 2 + length;
            if (buffer.Length < crcPosition)
                return false;

            if(ShortReplyFrame.CalcCrc(buffer, numberOfPreambles, crcPosition - 1) != buffer[crcPosition - 1])
                return false;

            frame = new ShortReplyFrame(numberOfPreambles);
            frame.Address = address;
            frame.Command = command;
            // The status sits right after the byte count, 4 bytes past the preambles.
            frame.Status = new ResponseStatus(buffer, numberOfPreambles + 4);
            frame.Data = new byte[length];
            Array.Copy(buffer, numberOfPreambles + 6, frame.Data, 0, length);
            
            return true;
        }

        public static HartFrame Parse(byte[] buffer)
        {
            ShortReplyFrame frame;
            if (ShortReplyFrame.TryParse(buffer, out frame))
                return frame;

            throw new ArgumentException("Invalid buffer data. Not hart frame");
        }
    };
}
