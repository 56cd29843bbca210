/*
 * Runs one request-reply exchange with a device over a modem and records the outcome as a status.
 * Execute opens the modem, has the subclass build the outgoing and reply frames, and sends them.
 * It then hands frame validation, status choice and reply parsing back to the subclass, in that
 * order, and closes the modem whatever happens. CommandStatus carries a message with error and
 * warning flags, and NoResponseStatus marks a send that got no reply.
 */
using System;

namespace CommandTransactionLib
{
    public abstract class CommandTransaction : ICommand
    {
        private readonly IModem modem;
        protected readonly IDevice device;

        protected byte[] txFrame;
        protected byte[] rxFrame;

        /// <summary>
        /// Null until Execute assigns it, so Status returns null before the first run.
        /// </summary>
        protected ICommandStatus commandStatus;

        public CommandTransaction(IModem modem, IDevice device)
        {
            this.modem = modem;
            this.device = device;
        }

        protected abstract void InitTxFrame();
        protected abstract void InitRxFrame();
        protected abstract bool IsRxFrameValid();
        protected abstract bool ProcessRxFrame();
        protected abstract void SetCommandStatus();
        protected String description = "Abstract command";

        public ICommandStatus Status => commandStatus;

        /// <summary>
        /// Each call overwrites commandStatus. If a step throws, the exception propagates after the
        /// modem is closed and the previous status stays.
        /// </summary>
        public void Execute()
        {
            try
            {
                modem.Open();

                InitTxFrame();
                // Both frames must exist before sending, because SendFrame takes rxFrame alongside
                // txFrame.
                InitRxFrame();

                if (modem.SendFrame(txFrame, rxFrame))
                {
                    if (IsRxFrameValid())
                    {
                        // SetCommandStatus must assign commandStatus, because the next line reads
                        // it.
                        SetCommandStatus();

                        if (commandStatus.IsError)
                        {
                            return;
                        }

                        // On success the status from SetCommandStatus is kept; a false result
                        // replaces it with a parse error.
                        if (ProcessRxFrame())
                            return;

                        commandStatus = CommandStatus.Error("Data error. Unable to parse reply data");

                    }
                    else
                    {
                        commandStatus = CommandStatus.Error("Bad frame or CRC error!");
                    }
                }
                else
                {
                    commandStatus = new NoResponseStatus();
                }
            }
            finally
            {
                // Runs on every path, including the early returns and exceptions.
                modem.Close();
            }
        }

        public String Description => description;
        public IDevice Device => device;
        public IModem Modem => modem;
    }
    public class CommandStatus : ICommandStatus
    {
        public static ICommandStatus Error(String message)
        {
            return new CommandStatus(message, true, false);
        }

        public static ICommandStatus Warning(String message)
        {
            return new CommandStatus(message, false, true);
        }

        public static ICommandStatus Ok()
        {
            return new CommandStatus("OK", false, false);
        }

        private bool isError;
        private bool isWarning;

        private string message = "Error";

        public CommandStatus(String message, bool isError, bool isWarning)
        {
            this.message = message;
            this.isError = isError;
            this.isWarning = isWarning;
        }

        public bool IsError => isError;
        public bool IsWarning => isWarning;
        public override string ToString()
        {
            return message;
        }
    }

    public class NoResponseStatus : CommandStatus
    {
        public NoResponseStatus() : base("No response!", true, false)
        {
        }
    }
}
