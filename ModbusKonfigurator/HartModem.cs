/*
 * Wraps a serial port as a modem whose Open waits on a shared AutoResetEvent and whose Close sets
 * it again, so modems given the same event use the port one at a time. Each Open needs a matching
 * Close, or later Open calls block.
 */
using System.Threading;
using System.IO.Ports;
using CommandTransactionLib;
using ModbusSerialInterface;

namespace ModbusKonfigurator
{
    public class HartModem : ModbusSerialInterface.SerialPort, IModem
    {
        private AutoResetEvent resetEvent;

        public HartModem(AutoResetEvent resetEvent)
        {
            this.resetEvent = resetEvent;
        }

        public bool SendFrame(byte[] txBuffer, byte[] rxBuffer)
        {
            int charsReceived;
            // A frame counts as sent only if the base call succeeds and at least one byte came
            // back.
            if (!base.SendFrame(txBuffer, txBuffer.Length, rxBuffer, out charsReceived))
            {
                return false;
            }

            return charsReceived > 0;
        }

        public new void Open()
        {
            resetEvent.WaitOne();

            if (!base.Active)
            {
                base.Open();
            }
        }

        public new void Close()
        {
            try
            {
                if (base.Active)
                {
                    base.Close();
                }
            }
            finally
            {
                resetEvent.Set();
            }
        }

        /// <summary>
        /// These setters discard the value, so the settings cannot be changed through this type.
        /// </summary>
        public new Parity Parity { get { return base.Parity; } set { } }
        public new StopBits StopBits { get { return base.StopBits; } set { } }
        public new int BaudRate { get { return base.BaudRate; } set { } }
        bool IModem.Active { get { return base.Active; } }
        string IModem.PortName { get { return base.PortName; } set { base.PortName = value; } }        
    }
}
