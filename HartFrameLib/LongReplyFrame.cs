/*
 * Reply frame with start byte 0x86, a five-byte address and a two-byte response status ahead of
 * the data. A new frame starts with an all-zero status, so its byte count is at least 2. TryParse
 * checks the preambles, start byte, byte count and XOR checksum, then splits the counted bytes
 * into status and data. Parse throws when TryParse fails.
 */
using System;

namespace HartFrameLib
{
    public class LongReplyFrame : HartFrame
    {
        public LongReplyFrame()
        {
            this.startChar = 0x86;
            address = new byte[5];
            // Gives a new reply a status, so ByteCount and Buffer include its 2 bytes.
            this.status = new ResponseStatus();
        }

        public LongReplyFrame(int preambles)
            : base(preambles)
        {
            this.startChar = 0x86;
            address = new byte[5];
            this.status = new ResponseStatus();
        }

        public byte[] Address
        {
            get
            {
                return address;
            }
            set
            {
                if (value.Length != 5)
                    throw new ArgumentException("Address must be 5 bytes table");
                address = value;
            }
        }

        public static bool TryParse(byte[] buffer, out LongReplyFrame frame)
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

            // The buffer must hold at least the minimum frame of preambles plus 11 bytes.
            if (numberOfPreambles + 11 > buffer.Length)
                return false;

            int index = numberOfPreambles;

            if (buffer[index++] != 0x86)
                return false;

            byte[] address = new byte[5];
            address[0] = buffer[index++];
            address[1] = buffer[index++];
            address[2] = buffer[index++];
            address[3] = buffer[index++];
            address[4] = buffer[index++];

            byte command = buffer[index++];
            int length = buffer[index++];
            // The byte count includes the two status bytes, so it must be 2-27, which leaves 0-25
            // data bytes.
            if (length < 2)
                return false;

            if (length > 27)
                return false;
            // For example, with 5 preambles and a byte count of 4, the status is at 13-14, the
            // data at 15-16 and the checksum at 17, and crcPosition is 18.
            int crcPosition = numberOfPreambles + 9 + length;
            if (buffer.Length < crcPosition)
                return false;

            if (LongReplyFrame.CalcCrc(buffer, numberOfPreambles, crcPosition - 1) != buffer[crcPosition - 1])
                return false;

            frame = new LongReplyFrame(numberOfPreambles);
            frame.Address = address;
            frame.Command = command;
            // Replaces the default status from the constructor with the two bytes after the byte
            // count.
            frame.Status = new ResponseStatus(buffer, numberOfPreambles + 8);
            frame.Data = new byte[length - 2];
            {
                Array.Copy(buffer, numberOfPreambles + 10, frame.Data, 0, length - 2);
            }
            return true;
        }

        public static HartFrame Parse(byte[] buffer)
        {
            LongReplyFrame frame;
            if (LongReplyFrame.TryParse(buffer, out frame))
                return frame;

            throw new ArgumentException("Invalid buffer data.");
        }
    };
}
