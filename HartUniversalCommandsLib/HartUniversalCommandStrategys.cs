using System;
using CommandTransactionLib;
using HartFrameLib;

namespace HartUniversalCommandsLib
{
    /// <summary>
    /// Abstract Universal HART command
    /// </summary>
    public class HartCommand : ICommandStrategy
    {
        protected readonly byte cmdNo;
        protected readonly string description;
        protected readonly HartUniversalCommandDevice device;

        public HartCommand(byte cmdNo, HartUniversalCommandDevice device, string description)
        {
            this.cmdNo = cmdNo;
            this.device = device;
            this.description = description;
        }

        /// <summary>
        /// Integer number of command that should be used in HART frame field
        /// </summary>
        public byte CmdNo
        {
            get { return cmdNo; }
        }

        /// <summary>
        /// Get command data that should be set in HART frame
        /// </summary>
        /// <returns>Ready to use data block</returns>
        public virtual byte[] GetData()
        {
            // Read-only commands send an empty data field. Write commands override this method.
            return new byte[0];
        }

        /// <summary>
        /// Parse data and distribute it by properties of device class
        /// </summary>
        /// <param name="data">Data block received from slave</param>
        /// <returns>True, if parsing of the frame was succesfull</returns>
        public virtual bool SetData(byte[] data)
        {
            // Commands with no reply data treat any reply as a success.
            return true;
        }

        /// <summary>
        /// Inject description into command-specific status block
        /// </summary>
        /// <param name="status">Object which contain status string description</param>
        /// Reimplement it in any another command that supports command-specific statuses
        public virtual void InjectStatusDescription(CommandSpecificStatus status)
        {
        }

        /// <summary>
        /// Command description used for transaction debugging
        /// </summary>
        public string Description
        {
            get { return description; }
        }
    }

    /// <summary>
    /// Universal HART command -  allows any universal command to send in HART Long address super-frame 
    /// </summary>
    public class HartLongCommandTransaction : CommandTransaction
    {
        protected readonly HartUniversalCommandDevice device;
        protected LongFrame txFrame;
        protected LongReplyFrame rxFrame;
        private readonly ICommandStrategy command;

        /// <summary>
        /// This constructor creates a transaction with custom behavior desribed in command strategy
        /// </summary>
        /// <param name="modem">Hardware port that should be used for information exchange</param>
        /// <param name="device">Object that hosts command data</param>
        /// <param name="cmd">Reference to custom command strategy</param>
        public HartLongCommandTransaction(IModem modem, IDevice device, ICommandStrategy cmd)
            : base(modem, device)
        {
            // The as-cast gives null for a device that is not a HartUniversalCommandDevice.
            // Building the frames then fails with a null reference.
            this.device = base.device as HartUniversalCommandDevice;
            command = cmd;
            description = cmd.Description;
        }

        /// <summary>
        /// This method fills txFrame with request data
        /// </summary>
        protected override void InitTxFrame()
        {
            // The preamble count and address are read when the frame is built. Command0 therefore
            // has to run first, so that the long address and preamble count are the device's own
            // values.
            txFrame = new LongFrame(device.NumberOfPreambles);
            txFrame.Address = device.Address;
            txFrame.Command = command.CmdNo;
            txFrame.Data = command.GetData();
            base.txFrame = txFrame.Buffer;
        }

        /// <summary>
        /// This method creates buffer for rxFrame data
        /// Preamble + 21 (max data length) + 2 (extra field and status) + CRC
        /// </summary>
        protected override void InitRxFrame()
        {
            // The buffer is sized for the largest reply plus the device's own preambles. A reply
            // that needs more than 48 bytes beyond the preambles does not fit.
            base.rxFrame = new byte[48 + device.NumberOfPreambles];
        }

        /// <summary>
        /// This method analyse rxFrame buffer and, if frame hasn't errors,
        /// fills rxFrame frame with received data.
        /// </summary>
        protected override bool IsRxFrameValid()
        {
            return LongReplyFrame.TryParse(base.rxFrame, out rxFrame);
        }

        /// <summary>
        /// This method parses rxFrame and starts user injected code
        /// </summary>
        protected override bool ProcessRxFrame()
        {
            // The command status and field device status are stored before the data is parsed. A
            // failed parse therefore still leaves the device status updated.
            commandStatus = rxFrame.Status.CommandStatus;
            device.FieldDeviceStatus = rxFrame.Status.FieldDeviceStatus;
            return command.SetData(rxFrame.Data);
        }

        protected override void SetCommandStatus()
        {
            // The as-cast returns null for an ICommandStrategy that is not a HartCommand, and the
            // call then throws. InjectStatusDescription adds the texts for this command's specific
            // status codes.
            commandStatus = rxFrame.Status.CommandStatus;
            (command as HartCommand).InjectStatusDescription(commandStatus as CommandSpecificStatus);
        }

    }

    /// <summary>
    /// Universal HART command -  allows any universal command to send in HART Short address super-frame 
    /// </summary>
    public class HartShortCommandTransaction : CommandTransaction
    {
        private readonly ICommandStrategy command;
        protected readonly HartUniversalCommandDevice device;
        protected ShortFrame txFrame;
        protected ShortReplyFrame rxFrame;

        /// <summary>
        /// This constructor creates a transaction with custom behavior desribed in command strategy
        /// </summary>
        /// <param name="modem">Hardware port that should be used for information exchange</param>
        /// <param name="device">Object that hosts command data</param>
        /// <param name="cmd">Reference to custom command strategy</param>
        public HartShortCommandTransaction(IModem modem, IDevice device, ICommandStrategy cmd) : base(modem, device)
        {
            // Unlike the long transaction, this one only needs the polling address and preamble
            // count, so it can be used before Command0 identifies the device.
            this.device = base.device as HartUniversalCommandDevice;
            command = cmd;
            description = cmd.Description;
        }

        /// <summary>
        /// This constructor creates a transaction with custom behavior desribed in command strategy
        /// </summary>
        /// <param name="modem">Hardware port that should be used for information exchange</param>
        /// <param name="device">Object that hosts command data</param>
        /// <param name="cmd">Reference to custom command strategy</param>
        /// <param name="description">Transaction description</param>
        public HartShortCommandTransaction(IModem modem, IDevice device, ICommandStrategy cmd, string description)
            : base(modem, device)
        {
            this.device = base.device as HartUniversalCommandDevice;
            command = cmd;
            this.description = description;
        }

        public ICommandStrategy Command
        {
            get { return command; }
        }

        /// <summary>
        /// This method fills txFrame with request data
        /// </summary>
        protected override void InitTxFrame()
        {
            txFrame = new ShortFrame(device.NumberOfPreambles);
            // A short frame addresses the device by its one-byte polling address, which Command0's
            // constructor or a successful Command6 sets.
            txFrame.Address = device.PollingAddress;
            txFrame.Command = command.CmdNo;
            txFrame.Data = command.GetData();
            base.txFrame = txFrame.Buffer;
        }


        /// <summary>
        /// This method creates buffer for rxFrame data
        /// Preamble + 21 (max data length) + 2 (extra field and status) + CRC
        /// </summary>
        protected override void InitRxFrame()
        {
            base.rxFrame = new byte[48 + device.NumberOfPreambles];
        }


        /// <summary>
        /// This method analyse rxFrame buffer and, if frame hasn't errors,
        /// fills rxFrame frame with received data.
        /// </summary>
        protected override bool IsRxFrameValid()
        {
            return ShortReplyFrame.TryParse(base.rxFrame, out rxFrame);
        }


        /// <summary>
        /// This method parses rxFrame and starts user injected code
        /// </summary>
        protected override bool ProcessRxFrame()
        {
            commandStatus = rxFrame.Status.CommandStatus;
            device.FieldDeviceStatus = rxFrame.Status.FieldDeviceStatus;
            return command.SetData(rxFrame.Data);
        }


        protected override void SetCommandStatus()
        {
            commandStatus = rxFrame.Status.CommandStatus;
            (command as HartCommand).InjectStatusDescription(commandStatus as CommandSpecificStatus);
        }

    }
}
