/*
 * Holds the two status bytes of a reply. The first becomes a communications error or a
 * command-specific status depending on its bit 7, and the second becomes a set of device flags.
 * The raw bytes are kept so a frame can write them back. Error and warning state come from the
 * first byte only.
 */
using CommandTransactionLib;

namespace HartFrameLib
{
    public class ResponseStatus
    {
        CommandStatus commandStatus;
        FieldDeviceStatus fieldDeviceStatus;
        byte[] bytes;

        private void Init(byte first, byte second)
        {
            bytes = new byte[2];
            bytes[0] = first;
            bytes[1] = second;

            this.commandStatus = HartFrameLib.CommandStatus.Create(first);
            this.fieldDeviceStatus = new FieldDeviceStatus(second);
        }

        public ResponseStatus()
        {
            // Two zero bytes give a command status of OK and device flags of OK.
            Init(0, 0);
        }

        public ResponseStatus(byte first, byte second)
        {
            Init(first, second);
        }

        public ResponseStatus(byte[] buffer, int index)
        {
            // Reads index and index + 1, so the caller must ensure both are inside the buffer.
            Init(buffer[index], buffer[index + 1]);
        }

        public ResponseStatus(byte[] buffer)
        {
            Init(buffer[0], buffer[1]);
        }

        public CommandStatus CommandStatus
        {
            get { return commandStatus; }
        }

        public FieldDeviceStatus FieldDeviceStatus
        {
            get { return fieldDeviceStatus; }
        }

        public byte[] Bytes
        {
            get { return bytes; }
        }

        public override string ToString()
        {
            return string.Format("[{0}] [{1}]", commandStatus, fieldDeviceStatus);
        }

        public bool IsError
        {
            get
            {
                return commandStatus.IsError;
            }
        }

        public bool IsWarning
        {
            get
            {
                return commandStatus.IsWarning;
            }
        }
    };
}
