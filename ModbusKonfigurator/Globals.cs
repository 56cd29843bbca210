/*
 * Shares process-wide state: one event handed to both modems, and a modem choice that falls back
 * to a default Modbus modem while the device list is empty.
 */
using CommandTransactionLib;
using ModbusCommandsLib;
using System.Collections.Generic;
using System.Threading;

namespace ModbusKonfigurator
{
    public static class Globals
    {
        /// <summary>
        /// Starts signaled, so the first wait passes at once; after that, each Set lets exactly one
        /// waiter through.
        /// </summary>
        public static AutoResetEvent ModemAccessEvent = new AutoResetEvent(true);

        private static IModem _modbusModem = new ModbusModem(ModemAccessEvent);
        /// <summary>
        /// Once the list has entries, SelectedDeviceIndex must lie within it, or the indexer
        /// throws.
        /// </summary>
        public static IModem ModbusModem { get { return DevicesWithModems.Count == 0 ? _modbusModem : DevicesWithModems[SelectedDeviceIndex].Modem; } }
        public static int SelectedDeviceIndex { get; set; }

        public static IDevice Device = new PC28ModbusDevice();

        public static IModem HartModem = new HartModem(ModemAccessEvent);
        public static IList<DeviceWithModem> DevicesWithModems = new DeviceWithModem[] { };
    }
}
