using System;
using System.IO.Ports;

namespace CommandTransactionLib
{
    /// <summary>
    /// The serial link a command is exchanged over; HartModem and ModbusModem implement it.
    /// </summary>
    public interface IModem
    {
        void Open();
        void Close();
        bool SendFrame(Byte[] tx, Byte[] rx);
        bool Active { get; }
        String PortName { get; set; }
        int BaudRate { get; set; }
        Parity Parity { get; set; }
        StopBits StopBits { get; set; }
    }
}
