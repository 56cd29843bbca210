/*
 * Readable and writable store of HART configuration values, nearly all held as strings. Its 27
 * members match ParamNames in name and order, so adding a parameter to one list without the other
 * breaks that correspondence. Unlike IHartView it omits display-only items such as DeviceName, the
 * sensor limits and the dynamic variables.
 */
namespace ModbusKonfigurator
{
    interface IPersistentParameters
    {
        string DeviceId                   { get; set; }
        string ManufacturerIdCode         { get; set; }
        string ManufacturerDeviceTypeCode { get; set; }
        string NumberOfPreambles          { get; set; }
        string UniversalCommandRevision   { get; set; }
        string TransmitterSpecCmdRev      { get; set; }
        string SoftwareRevision           { get; set; }
        string HardwareRevision           { get; set; }
        string DeviceFunctionFlags        { get; set; }
        string SensorSerialNumber         { get; set; }
        string PrivateLabelDistributorCode{ get; set; }
        string FinalAssemblyNumber        { get; set; }
        string PoolingAddress             { get; set; }
        
        string BusAddress                 { get; set; }
        string Date                       { get; set; }
        string Descriptor                 { get; set; }
        string Message                    { get; set; }
        string Tag                        { get; set; } 
        string UnitCode                   { get; set; }

        /// <summary>
        /// Numeric settings such as baud rate, damping and the range values are kept as text, so
        /// parsing and validation happen outside this interface.
        /// </summary>
        string BaudRate                   { get; set; }
        string Damping                    { get; set; }
        string Parity                     { get; set; }
        string StopBits                   { get; set; }

        /// <summary>
        /// The only two boolean parameters.
        /// </summary>
        bool PortDefaultSettings          { get; set; }
        bool WriteProtected               { get; set; }
        string UpperRangeValue            { get; set; }
        string LowerRangeValue            { get; set; }
    }
}
