/*
 * Contract between the HART presenter and its form. Most members are set-only, so the presenter
 * pushes formatted text, item lists and enable states into the view and never reads them back. The
 * few readable members are selections and text fields, each paired with a change event the
 * presenter handles by reading the getter. Editable fields come with a Changed flag and often an
 * Invalid flag that the presenter sets per field. Through IMainView, background work can route
 * view updates onto the form's thread with Invoke.
 */
using System;
using System.Windows.Forms;
using Progress;

namespace ModbusKonfigurator
{
	public interface IHartView : IMainView
	{
		/// <summary>
		/// Status texts are display-only; the view has no way to report them back.
		/// </summary>
		string DeviceStatus        { set; }
        string Mode                { set; }

        #region Port

        /// <summary>
        /// Port fields describe the local serial connection and are display-only.
        /// </summary>
        string PortName                    { set; }
		string PortBaudRate                { set; }
		string PortParity                  { set; }
		string PortStopBits                { set; }
		bool   PortDefaultSettings         { set; }

        #endregion

        #region Actions

        /// <summary>
        /// Enable switches for the action buttons; the view holds no logic to decide them itself.
        /// </summary>
        bool SearchEnabled           { set; }
		bool ReadEnabled             { set; }
		bool WriteEnabled            { set; }
		bool CalibrateEnabled        { set; }
        bool SetPVZeroEnabled        { set; }
        bool SetWriteProtectEnabled  { set; }
        bool RestartDeviceEnabled    { set; }
        bool SwitchToModbusEnabled   { set; }

        #endregion

        #region Device Identification (Universal Command 0x0)

        /// <summary>
        /// Values from the identification response named in the region; set-only, so the presenter
        /// never reads them from the view.
        /// </summary>
        string DeviceName                         { set; }
		string DeviceId                           { set; }
		string ManufacturerIdCode                 { set; }
		string ManufacturerDeviceTypeCode         { set; }
		/// <summary>
		/// Also tracked by the Changed and Invalid flags below, although it sits in this region.
		/// </summary>
		string NumberOfPreambles                  { set; }
		string UniversalCommandRevision           { set; }
		string TransmitterSpecCmdRev              { set; }
		string SoftwareRevision                   { set; }
		string HardwareRevision                   { set; }
		string DeviceFunctionFlags                { set; }
		string SensorSerialNumber                 { set; }
		string PrivateLabelDistributorCode        { set; }

        #endregion

        #region Identification (Universal Command 0x0D)
        /// <summary>
        /// Each editable identification field has a matching Changed and Invalid flag below, and
        /// NumberOfPreambles and SensorSerialNumber from the previous region share the same pair.
        /// </summary>
        string PoolingAddress        { set; }
		string FinalAssemblyNumber   { set; }
        string BusAddress            { set; }

        bool PoolingAddressChanged        { set; }
        bool FinalAssemblyNumberChanged   { set; }
        bool NumberOfPreamblesChanged     { set; }
        bool SensorSerialNumberChanged    { set; }
        bool BusAddressChanged            { set; }

        /// <summary>
        /// Invalid flags are separate from Changed flags, so a field can carry both at once.
        /// </summary>
        bool PoolingAddressInvalid        { set; }
        bool FinalAssemblyNumberInvalid   { set; }
        bool NumberOfPreamblesInvalid     { set; }
        bool SensorSerialNumberInvalid    { set; }
        bool BusAddressInvalid            { set; }
        #endregion

        #region Read Output Information (Universal Command 0x0E)

        string Tag                       { set; }
		string Descriptor                { set; }
		string Message                   { set; }
		string Date                      { set; }
		string UpperSensorLimit          { set; }
		string UpperSensorLimitUnit      { set; }
		string LowerSensorLimit          { set; }
		string LowerSensorLimitUnit      { set; }
		string MinimumSpan               { set; }
		string MinimumSpanUnit           { set; }
		string UpperRangeValue           { set; }
		string UpperRangeValueUnit       { set; }
		string LowerRangeValue           { set; }
		string LowerRangeValueUnit       { set; }
        string Damping                   { set; }

        /// <summary>
        /// Unit list and current unit are both write-only; unlike TransferFunction, no getter or
        /// event exposes the user's choice.
        /// </summary>
        string[] UnitCodes { set; }
        string UnitCode { set; }

        /// <summary>
        /// Only the range values and damping have Invalid flags; the text fields and unit carry a
        /// Changed flag only.
        /// </summary>
        bool TagChanged             { set; }
        bool DescriptorChanged      { set; }
        bool MessageChanged         { set; }
        bool DateChanged            { set; }
        bool UnitCodeChanged        { set; }
        bool UpperRangeValueChanged { set; }
        bool LowerRangeValueChanged { set; }
        bool DampingChanged         { set; }

        bool UpperRangeValueInvalid        { set; }
        bool LowerRangeValueInvalid        { set; }
        bool DampingInvalid                { set; }

		#endregion

		#region Modbus Configuration Variables (Write-Protect is a Device-Specific Command)

		/// <summary>
		/// Write protection is shown here, while SetWriteProtectEnabled controls the action that
		/// changes it.
		/// </summary>
		bool WriteProtected            { set; }
		bool WriteProtectedChanged     { set; }
      
        /// <summary>
        /// Each serial option comes as item list, selection, enable switch and Changed flag, with
        /// no Invalid flag.
        /// </summary>
        string BaudRate                 { set; }
        string[] BaudRates              { set; }
        string Parity                   { set; }
        string[] ParityList             { set; }
        string StopBits                 { set; }
        string[] StopBitsList           { set; }
        bool StopBitsEnabled          { set; }
        bool ParityEnabled            { set; }
        bool BaudRateEnabled          { set; }
        bool BaudRateChanged          { set; }        
        bool ParityChanged            { set; }
        bool StopBitsChanged          { set; }

        #endregion

        #region Dynamic Variables and PV Current

        /// <summary>
        /// Each dynamic variable pairs a value with a unit string; Current has its own enable
        /// switch and PercentOfRange has no unit.
        /// </summary>
        string PV                       { set; }
		string PVUnit                   { set; }
		string SV                       { set; }
		string SVUnit                   { set; }
		string TV                       { set; }
		string TVUnit                   { set; }
		string FV                       { set; }
		string FVUnit                   { set; }
        string Current                  { set; }
        bool CurrentEnabled             { set; }
		string PercentOfRange           { set; }

        #endregion

        /// <summary>
        /// Select a tab programmatically; IModbusView declares the same pair.
        /// </summary>
        void ViewConfigTab();
		void ViewModbusTab();

        #region Transfer Function
        /// <summary>
        /// The presenter fills the names, reads TransferFunction when TransferFunctionChange fires,
        /// and can then set TransferFunctionChanged.
        /// </summary>
        string[] TransferFunctionNames { set; }
        string TransferFunction { get; set; }
        bool TransferFunctionChanged { set; }

        /// <summary>
        /// Declared here rather than with the other change events at the end of the interface.
        /// </summary>
        event EventHandler TransferFunctionChange;
        #endregion

        #region Device Id
        /// <summary>
        /// Extra flags for DeviceId from the identification region; DeviceIdReadOnly lets the
        /// presenter lock that field.
        /// </summary>
        bool DeviceIdReadOnly { set; }
        bool DeviceIdInvalid { set; }
        bool DeviceIdChanged { set; }
        #endregion

        #region Processing time

        /// <summary>
        /// The only int value in this view; its enable switch, ProcessingTimeEnabled, sits further
        /// down.
        /// </summary>
        int ProcessingTime { set; }
        bool ProcessingTimeChanged { set; }

        #endregion

        #region Local Control

        /// <summary>
        /// The LCD settings below follow one pattern: an item list, a readable selection, a Changed
        /// flag, and a change event among those at the end of the interface.
        /// </summary>
        string[] LcdLocalControlItems           { set; }
        string LcdLocalControl                  { get; set; }
        bool LcdLocalControlChanged             { set; }

        #endregion

        #region Meter Configuration

        string[] LcdMeterConfigurationItems { set; }
        string LcdMeterConfiguration { get; set; }
        bool LcdMeterConfigurationChanged { set; }

        #endregion

        #region Meter Display Configuration

        /// <summary>
        /// The two displays get separate item lists, so each can offer different choices.
        /// </summary>
        string[] LcdDisplay1ConfigurationItems  { set; }
        string[] LcdDisplay2ConfigurationItems  { set; }
        string LcdDisplay1Configuration         { get; set; }
        bool LcdDisplay1ConfigurationChanged    { set; }
        string LcdDisplay2Configuration         { get; set; }
        bool LcdDisplay2ConfigurationChanged    { set; }

        #endregion

        #region Meter Display Decimal Point

        /// <summary>
        /// Shift, amplitude and unit are free text, so unlike the list selections they carry
        /// Invalid flags; each raises its own change event.
        /// </summary>
        string LcdUserRangeShift               { get; set; }
        bool LcdUserRangeShiftChanged          { set; }
        bool LcdUserRangeShiftInvalid          { set; }

        string LcdUserRangeAmpl                { get; set; }
        bool LcdUserRangeAmplChanged           { set; }
        bool LcdUserRangeAmplInvalid           { set; }

        string LcdUserRangeUnit                { get; set; }
        bool LcdUserRangeUnitChanged           { set; }
        bool LcdUserRangeUnitInvalid           { set; }

        string LcdDecimalPoint                  { get; set; }
        bool LcdDecimalPointChanged             { set; }


        /// <summary>
        /// Both enable switches are readable, so the presenter can query their current state.
        /// </summary>
        bool UserRangeEnabled { get; set; }
        bool LcdSettingsEnabled { get; set; }

        #endregion

        #region Lower Cut-off and Square Start Point

        /// <summary>
        /// Readable text field with visibility, Changed and Invalid flags; edits surface through
        /// StartPointRadChange.
        /// </summary>
        string StartPointRad { get; set; }
        bool StartPointRadVisible { get; set; }
        /// <summary>
        /// The user table button is shown and enabled independently of the start-point field.
        /// </summary>
        bool UserTableEditButtonVisible { get; set; }
        bool UserTableEditButtonEnabled { get; set; }

        bool StartPointRadChanged  { set; }
        bool StartPointRadInvalid { set; }

        bool ProcessingTimeEnabled { get; set; }
        #endregion

        /// <summary>
        /// All change events use plain EventHandler, so the presenter learns the new value by
        /// reading the matching getter.
        /// </summary>
        event EventHandler StartPointRadChange;
        event EventHandler LocalControlChange;
        event EventHandler MeterConfigurationChange;
        event EventHandler MeterDisplayDecimalPointChange;

        event EventHandler Lcd1DisplayVariableChange;
        event EventHandler Lcd2DisplayVariableChange;
        event EventHandler UserUnitChange;

        event EventHandler UserRangeShiftChange;
        event EventHandler UserRangeAmplChange;
    }
}
