/*
 * Base for the two readings of a reply's first status byte. Create returns a communications error
 * when bit 7 is set, otherwise a command-specific status.
 */
using CommandTransactionLib;

namespace HartFrameLib
{
    public abstract class CommandStatus : ICommandStatus
    {
        public static CommandStatus Create(byte value)
        {
            if ((value & 0x80) == 0x80)
                return new CommunicationsError(value);
            return new CommandSpecificStatus(value);
        }

        public abstract bool IsError
        { get; }
        public abstract bool IsWarning
        { get; }
    }
}
