/*
 * Indexes the persistent HART parameters. Values run from 0 to 26 in the same order as
 * IPersistentParameters, so inserting a name shifts every later value.
 */
namespace ModbusKonfigurator
{
    enum ParamNames
    {
        DeviceId = 0,
        ManufacturerIdCode,
        ManufacturerDeviceTypeCode,
        NumberOfPreambles,
        UniversalCommandRevision,
        TransmitterSpecCmdRev,
        SoftwareRevision,
        HardwareRevision,
        DeviceFunctionFlags,
        SensorSerialNumber,
        PrivateLabelDistributorCode,
        FinalAssemblyNumber,
        PoolingAddress,
        BusAddress,
        Date,
        Descriptor,
        Message,
        Tag,
        UnitCode,
        BaudRate,
        Damping,
        Parity,
        StopBits,
        PortDefaultSettings,
        WriteProtected,
        UpperRangeValue,
        LowerRangeValue,
    }
}
