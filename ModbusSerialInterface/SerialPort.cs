using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace ModbusSerialInterface {
    /// <summary>
    /// Provide methods and properties used for manipulation of serial ports (RS-232).
    /// </summary>
    public class SerialPort {
        [Flags]
        private enum DCBFlags {
            Binary          = 0x0001,
            Parity          = 0x0002,
            OutXCTSFlow     = 0x0004,
            OutXDSRFlow     = 0x0008,
            DTRControl1     = 0x0010,
            DTRControl2     = 0x0020,
            DSRSensitivity  = 0x0040,
            TXContinueOnXOff= 0x0080,
            OutX            = 0x0100,
            InX             = 0x0200,
            ErrorChar       = 0x0400,
            Null            = 0x0800,
            RTSControl1     = 0x1000,
            RTSControl2     = 0x2000,
            AbortOnError    = 0x4000,
        };

        public enum EventMasks {
            RxChar          = 0x0001,
            RXFlag          = 0x0002,
            TxBufferEmpty   = 0x0004,
            ClearToSend     = 0x0008,
            DataSetReady    = 0x0010,
            ReceiveLine     = 0x0020,
            Break           = 0x0040,
            StatusError     = 0x0080,
            Ring            = 0x0100,
        }

        private const uint CE_BREAK        = 0x0010;
        private const uint CE_FRAME        = 0x0008;
        private const uint CE_IOE          = 0x0400;
        private const uint CE_MODE         = 0x8000;
        private const uint CE_OVERRUN      = 0x0002;
        private const uint CE_RXOVER       = 0x0001;
        private const uint CE_RXPARITY     = 0x0004;
        private const uint CE_TXFULL       = 0x0100;
        private const uint PURGE_RXABORT   = 0x0002;
        private const uint PURGE_RXCLEAR   = 0x0008;
        private const uint PURGE_TXABORT   = 0x0001;
        private const uint PURGE_TXCLEAR   = 0x0004;
        private const uint GENERIC_READ    = 0x80000000;
        private const uint GENERIC_WRITE   = 0x40000000;
        private const int INVALID_HANDLE_VALUE = -1;
        private const uint IO_BUFFER_SIZE  = 1024;
        private const uint FILE_FLAG_OVERLAPPED = 0x40000000;
        private const uint ERROR_IO_PENDING = 997;
        private const uint WAIT_OBJECT_0   = 0;
        private const uint ERROR_IO_INCOMPLETE = 996;
        private const uint WAIT_TIMEOUT    = 102;
        private const uint INFINITE        = 0xFFFFFFFF;
        private const uint FILE_ATTRIBUTE_NORMAL = 0x00000080;
        private const uint CREATE_NEW      = 1;
        private const uint CREATE_ALWAYS   = 2;
        private const uint OPEN_EXISTING   = 3;

        private const uint CLRDTR          = 6;
        private const uint CLRRTS          = 4;
        private const uint SETDTR          = 5;
        private const uint SETRTS          = 3;
        private const uint SETXOFF         = 0;
        private const uint SETXON          = 0;
        private const uint SETBREAK        = 0;
        private const uint CLRBREAK        = 0;

        private const uint MS_CTS_ON       = 0x10;
        private const uint MS_DSR_ON       = 0x20;
        private const uint MS_RING_ON      = 0x40;
        private const uint MS_RLSD_ON      = 0x80;

        internal const uint DTR_CONTROL_DISABLE   = 0x00000000;
        internal const uint DTR_CONTROL_ENABLE    = 0x00000001;
        internal const uint DTR_CONTROL_HANDSHAKE = 0x00000002;
        internal const uint RTS_CONTROL_DISABLE   = 0x00000000;
        internal const uint RTS_CONTROL_ENABLE    = 0x00000001;
        internal const uint RTS_CONTROL_HANDSHAKE = 0x00000002;
        internal const uint RTS_CONTROL_TOGGLE    = 0x00000003;

        public enum PurgeFlags
        {
            TxAbort             = 0x0001,
            RxAbort             = 0x0002,
            TxClear             = 0x0004,
            RxClear             = 0x0008,
        }

        private struct COMMTIMEOUTS
        {
            public int ReadIntervalTimeout;
            public int ReadTotalTimeoutMultiplier;
            public int ReadTotalTimeoutConstant;
            public int WriteTotalTimeoutMultiplier;
            public int WriteTotalTimeoutConstant;
        }

        // sturcture for controlling serial port
        private struct DCB 
        {
            internal int dcbLength;
            internal int baudRate;            // Baudrate at which running
            internal DCBFlags flags;
            internal short wReserved;            // Not currently used
            internal short xonLim;            // Transmit X-ON threshold
            internal short xoffLim;            // Transmit X-OFF threshold
            internal byte byteSize;            // Number of bits/byte, 4-8
            internal byte prtyByte;            // 0-4=no,odd,even,mark,space
            internal byte stopBits;            // 0,1,2 = 1, 1.5, 2
            internal byte xonChar;            // Tx and Rx X-ON character
            internal byte xoffChar;            // Tx and Rx X-OFF character
            internal byte errorChar;            // Error replacement char
            internal byte eofChar;            // End of Input character
            internal byte evtChar;            // Received Event character
            internal short wReserved1;            // Fill for now.
        }

        private struct COMSTAT
        {
            public UInt32 Flags;
            public UInt32 cbInQue;
            public UInt32 cbOutQue;
        }
       
        private struct OVERLAPPED
        {
            public int Internal;
            public int InternalHigh;
            public int Offset;
            public int OffsetHigh;
            public IntPtr hEvent;
        }

        // Windows 32 API´s used for communication
        #region "Windows API"

        [DllImport("kernel32")]
        private static extern IntPtr CreateFile(
            string FileName, uint DesiredAccess, uint ShareMode,
            IntPtr SecurityAttributes, uint CreationDisposition, 
            uint FlagsAndAttributes, IntPtr hTemplateFile);

        [DllImport("kernel32")]
        unsafe internal static extern bool ReadFile(
            IntPtr hFile, byte *pBuffer,  int nNumberOfBytesToRead,
            out int lpNumberOfBytesRead, System.Threading.NativeOverlapped *Overlapped);

        [DllImport("kernel32")]
        unsafe internal static extern bool WriteFile(
            IntPtr hFile, byte *pBuffer,  int nNumberOfBytesToWrite,
            out int lpNumberOfBytesWritten, System.Threading.NativeOverlapped *Overlapped);

        [DllImport("kernel32")]
        private static extern bool EscapeCommFunction(
            IntPtr hFile, uint dwFunc);

        [DllImport("kernel32.dll")]
        private static extern bool GetCommState(
            IntPtr hFile, ref DCB lpDCB);

        [DllImport("kernel32.dll")]
        private static extern bool SetCommState(
            IntPtr hFile, [In] ref DCB lpDCB);

        [DllImport("kernel32.dll")]
        private static extern bool GetCommTimeouts(
            IntPtr hFile, ref COMMTIMEOUTS lpCommTimeouts);

        [DllImport("kernel32.dll")]
        private static extern bool SetCommTimeouts(
            IntPtr hFile, [In] ref COMMTIMEOUTS lpCommTimeouts);

        [DllImport("kernel32.dll")]
        internal static extern bool PurgeComm(IntPtr hFile, int dwFlags);

        [DllImport("kernel32.dll")]
        internal static extern bool SetCommMask(IntPtr hFile, int lpEvtMask);

        [DllImport("kernel32.dll")]
        unsafe private static extern bool WaitCommEvent(
            IntPtr hFile, out EventMasks Mask, System.Threading.NativeOverlapped *Overlap);
        
        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr hFile);

        [DllImport("kernel32.dll")]
        private static extern bool GetCommModemStatus(IntPtr hFile, out UInt32 lpModemStat);
        
        [DllImport("kernel32.dll")]
        private static extern UInt32 GetLastError();

        [DllImport("kernel32.dll")]
        private static extern UInt32 FormatMessage(int dwFlags, int lsSource, int dwMessageId,
            int dsLanguageId, System.Text.StringBuilder lpBuffer, int nSize, int Arguments);
        
        [DllImport("kernel32.dll")]
        internal static extern bool TransmitCommChar( IntPtr hFile, byte cChar);

        [DllImport("kernel32.dll")]
        internal static extern bool SetupComm( IntPtr hFile, int dwInQueue, int dwOutQueue);

        [DllImport("kernel32.dll")]
        private static extern bool ClearCommError( IntPtr hFile, out UInt32 lpErrors, ref COMSTAT lpStat);

        #endregion

        #region Public properties

        public string PortName
        {
            get { return _portName; }
            set 
            { 
                // Changing the name of an open port closes and reopens it at once, so an invalid
                // name throws from Open and leaves the port closed.
                _portName = value; 
                // if port was opened force it to close and reopen using the new port
                if (_portOpen)
                {
                    Close();
                    Open();
                }
            }
        }

        public bool SoftwareFlowControl
        {
            get { return softwareFlowControl; }
            set 
            { 
                // The setter locks, and Open and Close lock the same object again; Monitor locks
                // are re-entrant, so this does not deadlock.
                lock (this)
                {
                    softwareFlowControl = value;
                    if (_portOpen)
                    {
                        Close();
                        Open();
                    }
                }
            }
        }

        public bool Active
        {
            get { return _portOpen; }
            set
            {
                // Only a real change of state calls Open or Close, so assigning the current value
                // never throws.
                if (value != _portOpen)
                {
                    if (value)
                        Open();
                    else
                        Close();
                }
            }
        }

        public int BaudRate
        {
            get { return baud; }
            protected set { baud = value; }
        }

        public System.IO.Ports.Parity Parity
        {
            get { return parity; }
            protected set { parity = value; }
        }

        public System.IO.Ports.StopBits StopBits
        {
            get { return stopBits; }
            protected set { stopBits = value; }
        }

        #endregion

        private IntPtr portHandle = IntPtr.Zero;
        private DCB dcb;
        private bool _portOpen;
        private string _portName = "COM1";
        private bool softwareFlowControl = true;
        private bool _rtsEnabled;
        private bool _dtrEnabled;
        private int baud = 1200;
        private System.IO.Ports.Parity parity = System.IO.Ports.Parity.Odd;
        private System.IO.Ports.StopBits stopBits = System.IO.Ports.StopBits.One;

        private int readTotalTimeoutConstant = 600;
        private int readTotalTimeoutMultiplier = 8;

        /// <summary>
        /// Standard constructor. Port is not open by default.
        /// </summary>
        public SerialPort()
        {
        }

        /// <summary>
        /// Create the serial port and open with default data rate (1200), 8 data bits, odd parity and stop bit 1.
        /// </summary>
        /// <param name="port">COM port number to open (COM1,COM2...)</param>
        public SerialPort(string port)
        {
            // This constructor opens the port immediately with the default settings, so it throws
            // if the port cannot be opened.
            _portName = port;
            Open();
        }

        /// <summary>
        /// Destructor. Close communication port if it is open
        /// </summary>
        ~SerialPort()
        {
            // The finalizer closes the handle only if the port is still flagged open, because
            // Close throws on a closed port.
            if (_portOpen)
                Close();
        }

        /// <summary>
        /// Open serial port. The port must be closed. Port properties (BaudRate, Paerity and StopBits) must be defined.
        /// </summary>
        public void Open()
        {
            lock (this)
            {
                // Opening goes ahead when either the handle is not positive or the open flag is
                // false; only a port that is both opened and flagged open is rejected.
                if ((portHandle.ToInt32() <= 0) || (_portOpen == false))
                {
                    // Names starting with COM get the Win32 device prefix, which is needed for
                    // ports above COM9; any other name is passed to CreateFile unchanged.
                    string portFile = _portName.StartsWith("COM") ? @"\\.\" + _portName: _portName;
                    
                    // Share mode 0 opens the port exclusively, OPEN_EXISTING fails if the device
                    // is absent, and flags 0 make every later ReadFile and WriteFile synchronous.
                    portHandle = CreateFile(portFile, GENERIC_READ | GENERIC_WRITE, 0, IntPtr.Zero, 
                        OPEN_EXISTING,0, IntPtr.Zero);

                    if (portHandle.ToInt32() <= 0)
                        throw new SerialPortException(GetLastError());
                    // The flag is set before the remaining setup because SetTimeOuts and the
                    // DTR/RTS setters throw unless the port is marked open.
                    _portOpen = true;
                    // Asks the driver for 128-byte input and output queues; the driver may use
                    // larger ones.
                    if (!SetupComm(portHandle, 128, 128))
                        throw new SerialPortException(GetLastError());
                    // Starts from the driver's current DCB so fields not assigned below keep their
                    // existing values.
                    if (!GetCommState(portHandle, ref dcb))
                        throw new SerialPortException(GetLastError());
                    dcb.baudRate = baud;
                    dcb.byteSize = 8;
                    // The cast relies on System.IO.Ports.Parity values None to Space being 0 to 4,
                    // the same order as the DCB parity byte.
                    dcb.prtyByte = (byte)parity;
                    // Only StopBits.Two maps to 2; every other value, OnePointFive included,
                    // becomes one stop bit (0).
                    if (stopBits == System.IO.Ports.StopBits.Two)
                        dcb.stopBits = (byte)2;
                    else
                        dcb.stopBits = (byte)0;
                      
                    // Replaces all flags, so CTS/DSR and XON/XOFF flow control are off and the
                    // DTR/RTS control fields are zero. With AbortOnError the driver ends reads and
                    // writes after a line error until ClearCommError is called.
                    dcb.flags = DCBFlags.Binary | DCBFlags.AbortOnError;
                    if (!SetCommState(portHandle, ref dcb))
                        throw new SerialPortException(GetLastError());
                    
                    // Timeouts must be set on every open because a new handle does not keep the
                    // values of an earlier one.
                    SetTimeOuts();

                    // DTR is raised on every open; RTS is cleared only with software flow control,
                    // otherwise it keeps the driver state.
                    DTREnable = true;
                    if (softwareFlowControl)
                        RTSEnable = false;
                }
                else
                    throw new ApplicationException("Port is already opened.");
            }
        }

        /// <summary>
        /// Close serial port. The port must be open.
        /// </summary>
        public void Close()
        {
            lock (this)
            {
                if ((portHandle.ToInt32() > 0) && (_portOpen == true))
                {
                    // The handle and flag are reset only after CloseHandle succeeds; on failure
                    // the object still counts as open.
                    if (!CloseHandle(portHandle))
                        throw new SerialPortException(GetLastError());
                    portHandle = IntPtr.Zero;
                    _portOpen = false;
                    // Every successful Close takes at least 50 ms, including the close in a
                    // PortName or SoftwareFlowControl reopen.
                    Thread.Sleep(50);
                }
                else
                    throw new ApplicationException("You must call Open before using this method.");
            }
        }

        /// <summary>
        /// Write byte buffer to port.
        /// </summary>
        /// <param name="buffer">Array of bytes to write</param>
        /// <param name="index">Index of first element in array to store</param>
        /// <param name="count">Count of bytes to store in the array, starting at index</param>
        /// <returns>The number of bytes written to the port.</returns>
        public unsafe int Write(byte[] buffer, int index, int count)
        {
            if (_portOpen)
            {
                int NumberOfBytesWritten = 0;
                NativeOverlapped overlapped;
                fixed(byte *bufptr = buffer) 
                {
                    // Writes count bytes starting at buffer[index]. With the write timeouts below,
                    // the limit is 10 ms per byte plus 50 ms; for example, 8 bytes allow 130 ms.
                    if (!WriteFile(portHandle, bufptr+index, count, out NumberOfBytesWritten, &overlapped))
                        throw new SerialPortException(GetLastError());
                }
                // A timed-out write returns fewer bytes than requested without throwing, so
                // callers compare the result with count.
                return NumberOfBytesWritten;
            }
            else
                throw new ApplicationException("You must call Open before using this method.");
        }

        /// <summary>
        /// Read byte buffer from port.
        /// </summary>
        /// <param name="buffer">Byte buffer to write readed data.</param>
        /// <param name="index">Index from which data will be stored in buffer</param>
        /// <param name="count">How many bytes to read from port</param>
        /// <returns>The number of bytes readed from the port.</returns>
        public unsafe int Read(byte[] buffer, int index, int count)
        {
            if (_portOpen)
            {
                int NumberOfBytesRead = 0;
                NativeOverlapped overlapped;
                fixed(byte *bufptr = buffer) 
                {
                    // A read that times out succeeds with fewer bytes or none. The limit is 8 ms
                    // per byte plus 600 ms, so 256 bytes allow 2648 ms, and a gap of 250 ms
                    // between bytes ends the read early.
                    if (!ReadFile(portHandle, bufptr+index, count, out NumberOfBytesRead, &overlapped))
                    {
                        uint error = GetLastError();
                        uint ErrorFlags;
                        COMSTAT ComStat = new COMSTAT();
                        // ClearCommError both reports and clears the line error, which the driver
                        // needs before it accepts further I/O under AbortOnError.
                        ClearCommError(portHandle, out ErrorFlags, ref ComStat);
                        // Has the hardware detected a break condition?
                        if((ErrorFlags & CE_BREAK) == CE_BREAK)
                            throw new SerialPortException("The hardware detected a break condition.");
                        // Has the hardware detected a framing error?
                        if((ErrorFlags & CE_FRAME) == CE_FRAME)
                            throw new SerialPortException("The hardware detected a framing error.");
                        // Has a character-buffer overrun occurred? The next character is lost.
                        if((ErrorFlags & CE_OVERRUN) == CE_OVERRUN)
                            throw new SerialPortException("A character-buffer overrun has occurred. The next character is lost.");
                        // Has an input buffer overflow occurred? There is either no room in the input buffer, or a character was received after the end-of-file (EOF) character.
                        if((ErrorFlags & CE_RXOVER) == CE_RXOVER)
                            throw new SerialPortException("An input buffer overflow has occurred. There is either no room in the input buffer, or a character was received after the end-of-file (EOF) character.");
                        // Has the hardware detected a parity error?
                        if((ErrorFlags & CE_RXPARITY) == CE_RXPARITY)
                            throw new SerialPortException("The hardware detected a parity error.");
                        // Has the application tried to transmit a character, but the output buffer was full? 
                        if((ErrorFlags & CE_TXFULL) == CE_TXFULL)
                            throw new SerialPortException("The application tried to transmit a character, but the output buffer was full. ");
                        // If no listed line error is set, the exception carries the system error
                        // code saved before ClearCommError ran.
                        throw new SerialPortException(error);
                    }
                }
                return NumberOfBytesRead;
            }
            else
                throw new ApplicationException("You must call Open before using this method.");
        }

        /// <summary>
        /// Set a new value to communication port.
        /// </summary>
        /// <param name="mask">A 32-bit value indicating the value to set the communution port</param>
        public void SetCommMask(EventMasks mask)
        {
            if (_portOpen)
            {
                if (!SetCommMask(portHandle, (int)mask))
                    throw new SerialPortException(GetLastError());
            }
            else
                throw new ApplicationException("You must call Open before using this method.");
        }

        /// <summary>
        /// Get comm port events.
        /// </summary>
        /// <returns>A 32-bit value indicating the value if comm port events.</returns>
        public unsafe EventMasks WaitCommEvent()
        {
            if (_portOpen)
            {
                EventMasks EvtMask;
                NativeOverlapped overlapped;
                if (!WaitCommEvent(portHandle, out EvtMask, &overlapped))
                    throw new SerialPortException(GetLastError());
                return EvtMask;
            }
            else
                throw new ApplicationException("You must call Open before using this method.");
        }

        /// <summary>
        /// Clear buffers.
        /// </summary>
        /// <param name="flags">ClearXXXX ORed to clear specific buffers.</param>
        public void PurgeComm(PurgeFlags flags)
        {
            // There is no open check here, so calling this on a closed port passes a zero handle
            // and throws a system error.
            if (!PurgeComm(portHandle, (int)flags))
                throw new SerialPortException(GetLastError());
        }

        /// <summary>
        /// Control RTS line.
        /// </summary>
        public bool RTSEnable
        {
            get { return _rtsEnabled; }
            set 
            { 
                if (_portOpen)
                {
                    bool fSuccess;

                    // The cached state changes only after EscapeCommFunction succeeds, so the
                    // getter reports the last line level that was actually set.
                    if (value) 
                        fSuccess = EscapeCommFunction(portHandle, SETRTS); 
                    else     
                        fSuccess = EscapeCommFunction(portHandle, CLRRTS); 

                    if (!fSuccess)
                        throw new SerialPortException(GetLastError());
                    _rtsEnabled = value;
                }
                else
                    throw new ApplicationException("You must call Open before using this method.");
            }
        }

        /// <summary>
        /// Control DTR line.
        /// </summary>
        public bool DTREnable
        {
            get { return _dtrEnabled; }
            set
            {
                if (_portOpen)
                {
                    bool fSuccess;

                    if (value)
                        fSuccess = EscapeCommFunction(portHandle, SETDTR);
                    else
                        fSuccess = EscapeCommFunction(portHandle, CLRDTR);

                    if (!fSuccess)
                        throw new SerialPortException(GetLastError());
                    _dtrEnabled = value;
                }
                else
                    throw new ApplicationException("You must call Open before using this method.");
            }
        }

        /// <summary>
        /// Serial port modem status.
        /// </summary>
        /// <returns></returns>
        private uint GetCommModemStatus()
        {
            if (_portOpen)
            {
                UInt32 ModemStat;
                if (!GetCommModemStatus(portHandle, out ModemStat))
                    throw new SerialPortException(GetLastError());
                return ModemStat;
            }
            else
                throw new ApplicationException("You must call Open before using this method.");
        }

        /// <summary>
        /// Get CTS line status.
        /// </summary>
        public bool CTSEnable
        {
            // Each read queries the driver, so the value reflects the line at call time and throws
            // on a closed port.
            get { return ((GetCommModemStatus() & MS_CTS_ON) != 0); }
        }

        /// <summary>
        /// Get DSR line status.
        /// </summary>
        public bool DSREnable
        {
            get { return ((GetCommModemStatus() & MS_DSR_ON) != 0); }
        }

        /// <summary>
        /// Converting from number of bytes to transmission time (8 bit, 1 stop, parity) in milliseconds.
        /// Add 15% overhead
        /// 
        ///  START + 8 bits charcter + Parity + STOP = 11 bits /11 = 1.15
        /// </summary>
        /// <param name="n">Byte count</param>
        /// <returns>Transmission time in milliseconds</returns>
        private double Bytes2Time(double n)
        {
            // Gives 1.15 ms per byte, which is 11 bits at 9600 baud (11 / 9600 s ≈ 1.146 ms); for
            // example, 10 bytes give 11.5 ms. It does not change with BaudRate.
            return 1.15 * n;
        }

        private void TransmitCommChar(byte cChar)
        {
            if (!TransmitCommChar(portHandle, cChar))
                throw new SerialPortException(GetLastError());
        }
 
        /// <summary>
        /// Send write frame, wait bytes_to_reply time, read response
        /// </summary>
        /// <param name="frame">buffer for write/read</param>
        /// <param name="length">bytes to write</param>
        /// <param name="reply">reply frame</param>
        /// <param name="received">bytes received</param>
        /// <returns></returns>
        public bool SendFrame(byte[] frame, int length, byte[] reply, out int received)
        {
            return SendFrame(frame, length, reply, out received, 500);
        }

        /// <summary>
        /// Send write frame, wait bytes_to_reply time, read response
        /// </summary>
        /// <param name="frame">buffer for write/read</param>
        /// <param name="length">bytes to write</param>
        /// <param name="reply">reply frame</param>
        /// <param name="received">bytes received</param>
        /// <param name="waitTimeOut">time to wait in milliseconds</param>
        /// <returns></returns>
        public bool SendFrame(byte[] frame, int length, byte[] reply, out int received, int waitTimeOut)
        {
            // The check runs before the open check, so a length that is too long throws an
            // argument error even on a closed port.
            if (length > frame.Length)
                throw new ArgumentException("frame.Length < data_lenght_to_send");

            if (_portOpen)
            {
                // The lock keeps the clear, write and read of one exchange from interleaving with
                // another thread's frame.
                lock (this)
                {
                    uint ErrorFlags;
                    COMSTAT ComStat = new COMSTAT();
                    // Pending line errors are cleared first, because under AbortOnError a leftover
                    // error would make the write fail.
                    ClearCommError(portHandle, out ErrorFlags, ref ComStat);
                    // Stale input is discarded so the reply buffer starts with bytes that arrived
                    // after this request.
                    PurgeComm(PurgeFlags.RxClear);

                    // Sleep(0) only gives up the rest of the current time slice.
                    Thread.Sleep(0);
                    if (Write(frame, 0, length) != length)
                    {
                        received = 0;
                        return false;
                    }
                    // The pause before reading is a fixed 100 ms.
                    Thread.Sleep(100);

                    // Reads up to reply.Length bytes within the read timeouts. True means at least
                    // one byte arrived, not that a complete frame did.
                    received = Read(reply, 0, reply.Length);
                    return received > 0;
                }
            }
            else
                throw new ApplicationException("You must call Open before using this method.");
        }
 
        /// <summary>
        /// Send write frame without reply
        /// </summary>
        /// <param name="frame">buffer for write/read</param>
        /// <param name="length">bytes to write</param>
        /// <returns></returns>
        public bool SendFrame(byte[] frame, int length)
        {
            if (length > frame.Length)
                throw new ArgumentException("frame.Length < data_lenght_to_send");

            if (_portOpen)
            {
                lock (this)
                {
                    // Input is cleared even though nothing is read, so replies the device sends to
                    // this frame remain for the next read.
                    PurgeComm(PurgeFlags.RxClear);
                    return Write(frame, 0, length) == length;
                }
            }
            else
                throw new ApplicationException("You must call Open before using this method.");
        }
 
        /// <summary>
        /// Set I/O timeout values for port.
        /// </summary>
        private void SetTimeOuts()
        {
            if (_portOpen)
            {
                COMMTIMEOUTS cmOut;
                // A 250 ms gap between received bytes ends a read, which for a reply frame marks
                // its end.
                cmOut.ReadIntervalTimeout = 250;
                cmOut.ReadTotalTimeoutConstant = readTotalTimeoutConstant;
                cmOut.ReadTotalTimeoutMultiplier = readTotalTimeoutMultiplier;
                cmOut.WriteTotalTimeoutConstant = 50;
                cmOut.WriteTotalTimeoutMultiplier = 10;
                if (!SetCommTimeouts(portHandle, ref cmOut))
                    throw new SerialPortException(GetLastError());
            }
            else
                throw new ApplicationException("You must call Open before using this method.");
        }

        /// <summary>
        /// Get/Set read total timeout constant in milliseconds.
        /// </summary>
        public int ReadTotalTimeoutConstant {
            get { return  readTotalTimeoutConstant; }
            set
            {
                // The new value is stored even while the port is closed and is applied by the next
                // Open.
                readTotalTimeoutConstant = value;
                if (_portOpen) 
                    SetTimeOuts();
            }
        }

        /// <summary>
        /// Get/Set read total timeout multiplier in milliseconds.
        /// </summary>
        public int ReadTotalTimeoutMultiplier {
            get { return  readTotalTimeoutMultiplier; }
            set
            {
                readTotalTimeoutMultiplier = value;
                if (_portOpen) 
                    SetTimeOuts();
            }
        }

        /// <summary>
        /// Get serial port handle.
        /// </summary>
        public IntPtr Handle
        {
            get { return portHandle; }
        } 

        /// <summary>
        /// Get text description of windows error.
        /// </summary>
        /// <param name="error">Code of error.</param>
        /// <returns>Message text.</returns>
        public static string Error2Text(uint error)
        {
            System.Text.StringBuilder outString = new System.Text.StringBuilder(256);
            // A positive return is the length of the text the system wrote; zero means the code
            // has no text and the fixed fallback is returned.
            if ( FormatMessage(0x1000, 0, (int)error, 0, outString, 256, 0) > 0)
                return (outString.ToString()); 
            return ("Unknown error");
        }
    }
}
