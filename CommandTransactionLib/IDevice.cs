namespace CommandTransactionLib
{
    /// <summary>
    /// A device that commands are sent to.
    /// </summary>
    public interface IDevice
    {
    }
}
