using System;

namespace ModbusFrameLib
{
    /// <summary>
    /// Modbus RTU frame: address, function code, data, then the CRC-16 with its low byte first.
    /// </summary>
    public class ModbusFrame
    {
        private readonly byte[] buffer;
        private readonly bool isCRC16Valid;

        public ModbusFrame(byte address, byte fc, byte[] data)
        {
            buffer = new byte[data.Length + 4];
            buffer[0] = address;
            buffer[1] = fc;
            Array.Copy(data, 0, buffer, 2, data.Length);
            ushort crc = 0xFFFF;
            for (int i = 0; i < buffer.Length - 2; i++)
                crc = Crc16Step(crc, buffer[i]);
            buffer[buffer.Length - 2] = (byte)crc;
            buffer[buffer.Length - 1] = (byte)(crc >> 8);
            isCRC16Valid = true;
        }

        /// <summary>
        /// Parses a receive buffer of which only the start was received: the frame ends at the
        /// first length whose last two bytes are the CRC-16 of the bytes before them.
        /// </summary>
        public ModbusFrame(byte[] received)
        {
            ushort crc = received.Length > 0 ? Crc16Step(0xFFFF, received[0]) : (ushort)0;
            for (int length = 4; length <= received.Length; length++)
            {
                crc = Crc16Step(crc, received[length - 3]);
                if (received[length - 2] == (byte)crc && received[length - 1] == (byte)(crc >> 8))
                {
                    buffer = new byte[length];
                    Array.Copy(received, buffer, length);
                    isCRC16Valid = true;
                    return;
                }
            }
            buffer = received;
        }

        private static ushort Crc16Step(ushort crc, byte value)
        {
            crc ^= value;
            for (int bit = 0; bit < 8; bit++)
                crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            return crc;
        }

        public byte[] Buffer => buffer;
        public bool IsCRC16Valid => isCRC16Valid;
        public byte Address => buffer[0];
        public byte FC => buffer[1];

        public byte[] Data
        {
            get
            {
                byte[] data = new byte[Math.Max(buffer.Length - 4, 0)];
                Array.Copy(buffer, 2, data, 0, data.Length);
                return data;
            }
        }
    }
}
