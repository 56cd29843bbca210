namespace ModbusKonfigurator
{
}
