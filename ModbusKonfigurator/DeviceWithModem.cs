using CommandTransactionLib;

namespace ModbusKonfigurator
{
    /// <summary>
    /// A device found by a search together with the modem it answered on. It is a value: an entry
    /// of Globals.DevicesWithModems is read, changed and written back.
    /// </summary>
    public struct DeviceWithModem
    {
        public IDevice Device { get; set; }
        public IModem Modem { get; set; }
    }
}
