/*
 * Outcome of a command: message text through ToString, plus error and warning flags.
 */
namespace CommandTransactionLib
{
    public interface ICommandStatus
    {
        string ToString();
        bool IsError { get; }
        bool IsWarning { get; }
    }
}
