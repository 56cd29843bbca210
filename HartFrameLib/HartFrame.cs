/*
 * Base for the four HART frame kinds. It holds the preamble count, start byte, address, command,
 * optional response status and data, and assembles them into wire bytes. Subclasses set the start
 * byte and the address length, and reply kinds also set a status. Buffer then writes the 0xFF
 * preambles, start byte, address, command, byte count, status bytes, data and an XOR checksum.
 */
using System;

namespace HartFrameLib
{
    public abstract class HartFrame
    {
        /// <summary>
        /// Five 0xFF preambles unless a constructor or the setter says otherwise.
        /// </summary>
        private int preambles = 5;
        protected byte startChar = 0x02;
        protected byte[] address;
        private byte command;
        protected byte[] data;
        protected ResponseStatus status;

        public HartFrame()
        {

        }

        public HartFrame(int preambles)
        {
            this.preambles = preambles;
        }

        public int Preambles
        {
            get
            {
                return preambles;
            }
            set
            {
                preambles = value;
            }
        }

        public byte StartChar
        {
            get
            {
                return startChar;
            }
        }

        public byte Command
        {
            get
            {
                return command;
            }
            set
            {
                command = value;
            }
        }

        /// <summary>
        /// Counts the status and data bytes that follow the byte-count field. A status adds 2, so 3
        /// data bytes with a status give 5.
        /// </summary>
        public byte ByteCount
        {
            get
            {
                if (status != null && data != null)
                    return (byte)(data.Length + 2);

                if (data != null)
                    return (byte)data.Length;
                
                if (status != null)
                    return 2;
                
                return 0;
            }
        }

        public ResponseStatus Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }
        
        public byte[] Data
        {
            get
            {
                if (data != null)
                    return data;
                return new byte[0];
            }
            set
            {
                // A limit of 25 data bytes keeps ByteCount at most 27 even with a status.
                if(value.Length > 25)
                    throw new ArgumentException(@"Only up to 25 bytes in data field are permissible");

                data = value;
            }

        }

        public byte[] Buffer
        {
            get
            {
                byte[] buffer = new byte[Length];
                int index = 0;
 
                while (index < Preambles)
                    buffer[index++] = 0xff;

                buffer[index++] = StartChar;

                address.CopyTo(buffer, index);
                index += address.Length;

                buffer[index++] = Command;
                buffer[index++] = ByteCount;

                if (status != null)
                {
                    buffer[index++] = status.Bytes[0];
                    buffer[index++] = status.Bytes[1];
                }

                if (Data != null)
                {
                    Data.CopyTo(buffer, index);
                    index += Data.Length;
                }

                // The checksum covers the start byte through the last data byte, skipping the
                // preambles. It goes in the final slot, which is where index now points.
                buffer[index] = CalcCrc(buffer, preambles, Length - 1);

                return buffer;
            }
        }

        public int Length
        {
            get
            {
                // Preambles, start byte, address, command, byte count, counted bytes and checksum.
                // A short request with 5 preambles and no data is 5+1+1+1+1+0+1 = 10 bytes.
                return Preambles + 1 + address.Length + 1 + 1 + ByteCount + 1;
            }
        }

        /// <summary>
        /// Here end is an index, not a count: bytes from index up to end-1 are XORed.
        /// </summary>
        public static byte CalcCrc(byte[] buffer, int index, int end)
        {
            // For example, bytes 0x02 and 0x80 XOR to 0x82. An empty range (index >= end) returns
            // 0.
            byte crc = 0;
            for (int i = index; i < end; ++i)
                crc ^= buffer[i]; 

            return crc;
        }
    };
}
