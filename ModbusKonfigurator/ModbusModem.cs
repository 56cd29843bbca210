/*
 * Adapts the Modbus serial port to IModem and uses a shared AutoResetEvent as a gate around port
 * use. Open waits on the event before opening, and Close sets it again even if closing throws, so
 * every Open must be followed by a Close or the next Open blocks. Setting BaudRate also sets the
 * read timeout multiplier.
 */
using CommandTransactionLib;
using ModbusSerialInterface;
using System;
using System.IO.Ports;
using System.Threading;

namespace ModbusKonfigurator
{
	public class ModbusModem : ModbusSerialInterface.SerialPort, IModem
	{
		private AutoResetEvent resetEvent;

	    public ModbusModem(AutoResetEvent resetEvent)
	    {
	        this.resetEvent = resetEvent;
	    }

        /// <summary>
        /// Send a frame using ModbusSerialPort SendFrame-Method 
        /// </summary>
        /// <param name="txBuffer">Transmit Buffer</param>
        /// <param name="rxBuffer">Receive Buffer</param>
        /// <returns>False if no frame is received</returns>
        public bool SendFrame(byte[] txBuffer, byte[] rxBuffer)
        {
            int numRead;

            // The result is false when the base send fails or when it succeeds but reads zero
            // bytes.
            if (!base.SendFrame(txBuffer, txBuffer.Length, rxBuffer, out numRead))
                return false;

            return numRead > 0;
        }

		public new void Open()
		{
            // Blocks until another Close signals the event, or returns at once if the caller
            // created the event signaled.
            this.resetEvent.WaitOne();

			if (!Active)
				base.Open();
		}

		public new void Close()
		{
		    try
		    {
		        if (Active)
		            base.Close();
		    }
		    finally
		    {
		        // Sitting in finally, the event is set even when base.Close throws, so waiting
		        // Opens are not left blocked.
		        this.resetEvent.Set();
		    }
		}

		public new Parity Parity
		{
			get
			{
				return base.Parity;
			}
			set
			{
				base.Parity = value;
			}
		}

		public new StopBits StopBits
	    {
			get
			{
				return base.StopBits;
			}
			set
			{
				base.StopBits = value;
			}
		}

		public new int BaudRate
	    {
			get
			{
				return base.BaudRate;
			}
			set
			{
				base.BaudRate = value;
				// The multiplier is 9600 divided by the rate, rounded up: 9600 or 19200 give 1,
				// 4800 gives 2, 1200 gives 8.
				this.ReadTotalTimeoutMultiplier = BaudRate2TimePerByte(value);
			}
		}

		private int BaudRate2TimePerByte(int baud)
        {
			return (int)Math.Ceiling((double)9600 / baud);
		}

		/// <summary>
		/// Explicit members send IModem's Active and PortName straight to the base port.
		/// </summary>
		bool IModem.Active => base.Active;

		string IModem.PortName { get => base.PortName; set => base.PortName = value; }
	}
}
