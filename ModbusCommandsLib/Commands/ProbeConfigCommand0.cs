/*
 * Subclass of the HART Command0 that adds nothing to its base behaviour.
 */
using HartUniversalCommandsLib;

namespace ModbusCommandsLib.Commands
{
    public class ProbeConfigCommand0 : HartUniversalCommandDevice.Command0
    {
        public ProbeConfigCommand0(HartUniversalCommandDevice device, byte address) : base(device, address)
        {
        }
    }
}
