using System;

namespace ModbusSerialInterface {
    /// <summary>
    /// contains information about a exception thrown by the serial port.
    /// </summary>
    public class SerialPortException : ApplicationException {
        private uint lastError;
        private string message;
        private const string exceptionTitle = "Modbus Serial Port Exception";
        /// <summary>
        /// Gets the last error.
        /// </summary>
        public uint ErrorValue {
            get {
                return lastError;
            }
        }
        /// <summary>
        /// Gets a message that describes the current exception.
        /// </summary>
        /// <returns></returns>
        public override string Message {
            get {
                return message;
            }
        }
        /// <summary>
        /// Initializes a new instance of the SerialPortException class.
        /// </summary>
        /// <param name="error">The last error code.</param>
        public SerialPortException(uint error) {
            lastError = error;
            // The message is resolved when the exception is created, so it is in the language of
            // the system at that time.
            message = SerialPort.Error2Text(lastError);
        }
        /// <summary>
        /// Initializes a new instance of the SerialPortException class.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public SerialPortException(string message) {
            // uint.MaxValue marks an exception built from a text message rather than from a system
            // error code.
            lastError = uint.MaxValue;
            this.message = message;
        }
    }
}
