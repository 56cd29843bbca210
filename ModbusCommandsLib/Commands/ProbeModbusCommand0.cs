/*
 * Modbus Command0 variant that always passes 31 as the base constructor's third argument.
 */
namespace ModbusCommandsLib.Commands
{
    public class ProbeModbusCommand0 : PC28ModbusDevice.ModbusCommand0
    {
        public ProbeModbusCommand0(PC28ModbusDevice device, byte address) : base(device, address, 31)
        {
        }
    }
}
