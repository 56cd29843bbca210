/*
 * Adapts the main window to the HART view interfaces so that other code can drive the HART tab
 * without touching the form directly. Nearly every member is a pass-through: setters write
 * straight into the matching form property, a few getters read live control values back, and the
 * events attach their handlers to the form's own events. Six values are different: device status,
 * the three port settings, and the read and write enable flags are stored in fields. They reach
 * the form only while the HART tab is selected, and UpdateView replays them later. Handle and
 * Invoke expose the form as the owner window and the call target.
 */
using Progress;
using System;

namespace ModbusKonfigurator
{
    /// <summary>
    /// Acts as the HART view for a presenter and as a window owner, while all state and controls
    /// remain in the single MainForm passed to the constructor.
    /// </summary>
    public class HartView : IHartView, IMainView, System.Windows.Forms.IWin32Window
    {
        /// <summary>
        /// Every member reads or writes through this reference. The constructor does not check it
        /// for null, so a null form fails only when a member first uses it.
        /// </summary>
        private readonly MainForm form;
        /// <summary>
        /// These six fields keep the latest value written through the gated setters, even while the
        /// HART tab is not selected. Until their setters run, the strings are null and the flags
        /// are false, and UpdateView pushes those defaults if it is called first.
        /// </summary>
        private string deviceStatus;
        private string portBaudRate;
        private string portParity;
        private string portStopBits;
        private bool readEnabled;
        private bool writeEnabled;

        /// <summary>
        /// Takes the form whose properties and events this view wraps; nothing else is set up here.
        /// </summary>
        public HartView(MainForm form)
        {
            this.form = form;
        }

        /// <summary>
        /// Evaluated on every gated set rather than cached, so the decision follows the form's tab
        /// selection at the moment of each write.
        /// </summary>
        private bool ViewActive => form.HartTabSelected;

        /// <summary>
        /// Copies all six cached values to the form in one go, whether or not the tab is selected.
        /// The gated setters skip the form while the HART tab is hidden, so it can show stale
        /// status, port settings and button states until this runs after the tab becomes active.
        /// </summary>
        public void UpdateView()
        {
            form.ReadEnabled = readEnabled;
            form.WriteEnabled = writeEnabled;
            form.DeviceStatus = deviceStatus;
            form.PortBaudRate = portBaudRate;
            form.PortParity = portParity;
            form.PortStopBits = portStopBits;
        }

        #region IHartView Members

        public string DeviceStatus
        {
            // Always stores the value, and writes it to the form only if the HART tab is selected.
            // For example, setting "Connected" while another tab is shown leaves the form
            // unchanged, and a later UpdateView displays "Connected".
            set { deviceStatus = value; if (ViewActive) { form.DeviceStatus = value; } }
        }

        /// <summary>
        /// Not cached or gated, so the mode status on the form changes immediately even when the
        /// HART tab is hidden.
        /// </summary>
        public string Mode
        {
            set { form.ModeStatus = value; }
        }

        public string PortName
        {
            // The port name bypasses the cache, unlike baud rate, parity and stop bits, so it is
            // written regardless of the selected tab and UpdateView does not restore it.
            set { form.PortName = value; }
        }

        public string PortBaudRate
        {
            // Cached and gated like DeviceStatus; UpdateView replays it together with parity and
            // stop bits.
            set { portBaudRate = value; if (ViewActive) { form.PortBaudRate = value; } }
        }

        public string PortParity
        {
            set { portParity = value; if (ViewActive) { form.PortParity = value; } }
        }

        public string PortStopBits
        {
            set { portStopBits = value; if (ViewActive) { form.PortStopBits = value; } }
        }

        public bool PortDefaultSettings
        {
            // Ungated flag written straight to the form; this class keeps no copy of it.
            set { form.PortDefaultSettings = value; }
        }

        public bool SearchEnabled
        {
            // Search enabling is forwarded at once, unlike ReadEnabled and WriteEnabled, which are
            // cached and depend on the tab.
            set { form.SearchEnabled = value; }
        }

        public bool ReadEnabled
        {
            // Gated by ViewActive, so the read button state from this view can lag on the form
            // until UpdateView runs.
            set { readEnabled = value; if (ViewActive) { form.ReadEnabled = value; } }
        }

        public bool WriteEnabled
        {
            // Same gating as ReadEnabled; UpdateView writes the read flag first and then this one.
            set { writeEnabled = value; if (ViewActive) { form.WriteEnabled = value; } }
        }

        public bool CalibrateEnabled
        {
            // This and the other command enable flags down to SwitchToModbusEnabled are forwarded
            // without caching or tab checks.
            set { form.CalibrateEnabled = value; }
        }

        public bool SetPVZeroEnabled
        {
            set { form.SetPVZeroEnabled = value; }
        }

        public bool SetWriteProtectEnabled
        {
            set { form.SetWriteProtectEnabled = value; }
        }

        public bool RestartDeviceEnabled
        {
            set { form.RestartDeviceEnabled = value; }
        }

        public bool SwitchToModbusEnabled
        {
            set { form.SwitchToModbusEnabled = value; }
        }

        public string DeviceName
        {
            set { form.DeviceName = value; }
        }

        public string DeviceId
        {
            set { form.DeviceId = value; }
        }

        public string ManufacturerIdCode
        {
            set { form.ManufacturerIdCode = value; }
        }

        public string ManufacturerDeviceTypeCode
        {
            set { form.ManufacturerDeviceTypeCode = value; }
        }

        public string NumberOfPreambles
        {
            // The value and its Changed and Invalid flags are three independent setters. This
            // class never derives one from another, so callers must set each flag themselves.
            set { form.NumberOfPreambles = value; }
        }

        public bool NumberOfPreamblesChanged
        {
            set { form.NumberOfPreamblesChanged = value; }
        }

        public bool NumberOfPreamblesInvalid
        {
            set { form.NumberOfPreamblesInvalid = value; }
        }

        public string UniversalCommandRevision
        {
            set { form.UniversalCommandRevision = value; }
        }

        public string TransmitterSpecCmdRev
        {
            set { form.TransmitterSpecCmdRev = value; }
        }

        public string SoftwareRevision
        {
            set { form.SoftwareRevision = value; }
        }

        public string HardwareRevision
        {
            set { form.HardwareRevision = value; }
        }

        public string DeviceFunctionFlags
        {
            set { form.DeviceFunctionFlags = value; }
        }

        public string SensorSerialNumber
        {
            set { form.SensorSerialNumber = value; }
        }

        public bool SensorSerialNumberChanged
        {
            set { form.SensorSerialNumberChanged = value; }
        }

        public bool SensorSerialNumberInvalid
        {
            set { form.SensorSerialNumberInvalid = value; }
        }

        public string PrivateLabelDistributorCode
        {
            set { form.PrivateLabelDistributorCode = value; }
        }

        public string PoolingAddress
        {
            set { form.PoolingAddress = value; }
        }

        public bool PoolingAddressChanged
        {
            set { form.PoolingAddressChanged = value; }
        }

        public bool PoolingAddressInvalid
        {
            set { form.PoolingAddressInvalid = value; }
        }

        public string BusAddress
        {
            set { form.BusAddress = value; }
        }

        public bool BusAddressChanged
        {
            set { form.BusAddressChanged = value; }
        }

        public bool BusAddressInvalid
        {
            set { form.BusAddressInvalid = value; }
        }

        public string FinalAssemblyNumber
        {
            set { form.FinalAssemblyNumber = value; }
        }

        public bool FinalAssemblyNumberChanged
        {
            set { form.FinalAssemblyNumberChanged = value; }
        }

        public bool FinalAssemblyNumberInvalid
        {
            set { form.FinalAssemblyNumberInvalid = value; }
        }

        public string Tag
        {
            // Tag, Descriptor, Message and Date carry only a Changed flag and no Invalid flag, so
            // this view cannot mark them invalid.
            set { form.Tag = value; }
        }

        public bool TagChanged
        {
            set { form.TagChanged = value; }
        }

        public string Descriptor
        {
            set { form.Descriptor = value; }
        }

        public bool DescriptorChanged
        {
            set { form.DescriptorChanged = value; }
        }

        public string Message
        {
            set { form.Message = value; }
        }

        public bool MessageChanged
        {
            set { form.MessageChanged = value; }
        }

        public string Date
        {
            set { form.Date = value; }
        }

        public bool DateChanged
        {
            set { form.DateChanged = value; }
        }

        public string UpperSensorLimit
        {
            // Sensor limits, minimum span and their units are write-only display values with no
            // change or validity flags.
            set { form.UpperSensorLimit = value; }
        }

        public string UpperSensorLimitUnit
        {
            set { form.UpperSensorLimitUnit = value; }
        }

        public string LowerSensorLimit
        {
            set { form.LowerSensorLimit = value; }
        }

        public string LowerSensorLimitUnit
        {
            set { form.LowerSensorLimitUnit = value; }
        }

        public string MinimumSpan
        {
            set { form.MinimumSpan = value; }
        }

        public string MinimumSpanUnit
        {
            set { form.MinimumSpanUnit = value; }
        }

        public string UpperRangeValue
        {
            // Range values follow the value, Changed, Invalid and Unit pattern; the unit is a
            // separate setter and is not tied to the value here.
            set { form.UpperRangeValue = value; }
        }

        public bool UpperRangeValueChanged
        {
            set { form.UpperRangeValueChanged = value; }
        }

        public bool UpperRangeValueInvalid
        {
            set { form.UpperRangeValueInvalid = value; }
        }

        public string UpperRangeValueUnit
        {
            set { form.UpperRangeValueUnit = value; }
        }

        public string LowerRangeValue
        {
            set { form.LowerRangeValue = value; }
        }

        public bool LowerRangeValueChanged
        {
            set { form.LowerRangeValueChanged = value; }
        }

        public bool LowerRangeValueInvalid
        {
            set { form.LowerRangeValueInvalid = value; }
        }

        public string LowerRangeValueUnit
        {
            set { form.LowerRangeValueUnit = value; }
        }

        public string Damping
        {
            set { form.Damping = value; }
        }

        public bool DampingChanged
        {
            set { form.DampingChanged = value; }
        }

        public bool DampingInvalid
        {
            set { form.DampingInvalid = value; }
        }

        public bool WriteProtected
        {
            set { form.WriteProtected = value; }
        }

        public bool WriteProtectedChanged
        {
            set { form.WriteProtectedChanged = value; }
        }

        public string[] UnitCodes
        {
            // The list of choices and the selected UnitCode are separate forwards, and this class
            // enforces no order between setting the items and the selection.
            set { form.UnitCodes = value; }
        }

        public string UnitCode
        {
            set { form.UnitCode = value; }
        }

        public bool UnitCodeChanged
        {
            set { form.UnitCodeChanged = value; }
        }

        public string BaudRate
        {
            // Baud rate, parity and stop bits here are the device communication settings. They are
            // separate from the PortBaudRate, PortParity and PortStopBits members above, which are
            // cached and gated.
            set { form.BaudRate = value; }
        }

        public string[] BaudRates
        {
            set { form.BaudRates = value; }
        }

        public string Parity
        {
            set { form.Parity = value; }
        }

        public string[] ParityList
        {
            set { form.ParityList = value; }
        }

        public string StopBits
        {
            set { form.StopBits = value; }
        }

        public string[] StopBitsList
        {
            set { form.StopBitsList = value; }
        }

        public bool StopBitsEnabled
        {
            set { form.StopBitsEnabled = value; }
        }

        public bool ParityEnabled
        {
            set { form.ParityEnabled = value; }
        }

        public bool BaudRateEnabled
        {
            set { form.BaudRateEnabled = value; }
        }

        public bool BaudRateChanged
        {
            set { form.BaudRateChanged = value; }
        }

        public bool ParityChanged
        {
            set { form.ParityChanged = value; }
        }

        public bool StopBitsChanged
        {
            set { form.StopBitsChanged = value; }
        }

        public string PV
        {
            // The process variables and their units are forwarded as preformatted strings; no
            // conversion happens in this class.
            set { form.PV = value; }
        }

        public string PVUnit
        {
            set { form.PVUnit = value; }
        }

        public string SV
        {
            set { form.SV = value; }
        }

        public string SVUnit
        {
            set { form.SVUnit = value; }
        }
        public string TV
        {
            set { form.TV = value; }
        }

        public string TVUnit
        {
            set { form.TVUnit = value; }
        }
        public string FV
        {
            set { form.FV = value; }
        }

        public string FVUnit
        {
            set { form.FVUnit = value; }
        }

        public string Current
        {
            // Current has an enable flag of its own, while PercentOfRange below has none.
            set { form.Current = value; }
        }

        public bool CurrentEnabled
        {
            set { form.CurrentEnabled = value; }
        }

        public string PercentOfRange
        {
            set { form.PercentOfRange = value; }
        }

        /// <summary>
        /// Only forwards the tab switch request. This class does not call UpdateView itself, so
        /// whatever reacts to the new selection must do that.
        /// </summary>
        public void ViewConfigTab()
        {
            form.ViewConfigTab();
        }

        public void ViewModbusTab()
        {
            form.ViewModbusTab();
        }

        public bool DeviceIdReadOnly
        {
            // Only the read-only state is forwarded; this view does not block writes to DeviceId
            // when it is read-only.
            set { form.DeviceIdReadOnly = value; }
        }

        public string[] TransferFunctionNames
        {
            set { form.TransferFunctionNames = value; }
        }

        public string TransferFunction
        {
            // Unlike most members, this one has a getter that returns the form's current
            // selection, so the caller can see what the user picked without a cached copy.
            get { return form.TransferFunction; }
            set { form.TransferFunction = value; }
        }

        public bool TransferFunctionChanged
        {
            set { form.TransferFunctionChanged = value; }
        }

        public bool DeviceIdInvalid
        {
            set { form.DeviceIdInvalid = value; }
        }

        public bool DeviceIdChanged
        {
            set { form.DeviceIdChanged = value; }
        }

        public int ProcessingTime
        {
            // The only integer value in the interface; it goes to the form unformatted.
            set { form.ProcessingTime = value; }
        }

        public bool ProcessingTimeChanged
        {
            set { form.ProcessingTimeChanged = value; }
        }

        public string[] LcdLocalControlItems
        {
            set { form.LcdLocalControlItems = value; }
        }

        public string LcdLocalControl
        {
            // The getters from here on read the live control value each time, so they reflect user
            // edits made since the last set.
            get { return form.LcdLocalControl; }
            set { form.LcdLocalControl = value; }
        }

        public bool LcdLocalControlChanged
        {
            set { form.LcdLocalControlChanged = value; }
        }

        public string[] LcdMeterConfigurationItems
        {
            set { form.LcdMeterConfigurationItems = value; }
        }

        public string LcdMeterConfiguration
        {
            get { return form.LcdMeterConfiguration; }
            set { form.LcdMeterConfiguration = value; }
        }

        public bool LcdMeterConfigurationChanged
        {
            set { form.LcdMeterConfigurationChanged = value; }
        }

        public string[] LcdDisplay1ConfigurationItems
        {
            set { form.LcdDisplay1ConfigurationItems = value; }
        }

        public string[] LcdDisplay2ConfigurationItems
        {
            set { form.LcdDisplay2ConfigurationItems = value; }
        }

        public string LcdDisplay1Configuration
        {
            get { return form.LcdDisplay1Configuration; }
            set { form.LcdDisplay1Configuration = value; }
        }

        public bool LcdDisplay1ConfigurationChanged
        {
            set { form.LcdDisplay1ConfigurationChanged = value; }
        }

        public string LcdDisplay2Configuration
        {
            get { return form.LcdDisplay2Configuration; }
            set { form.LcdDisplay2Configuration = value; }
        }

        public bool LcdDisplay2ConfigurationChanged
        {
            set { form.LcdDisplay2ConfigurationChanged = value; }
        }

        public string LcdUserRangeShift
        {
            // Shift, amplitude and unit of the user range each have their own Changed and Invalid
            // flags, and none of them is validated here.
            get { return form.LcdUserRangeShift; }
            set { form.LcdUserRangeShift = value; }
        }

        public bool LcdUserRangeShiftChanged
        {
            set { form.LcdUserRangeShiftChanged = value; }
        }

        public bool LcdUserRangeShiftInvalid
        {
            set { form.LcdUserRangeShiftInvalid = value; }
        }

        public string LcdUserRangeAmpl
        {
            get { return form.LcdUserRangeAmpl; }
            set { form.LcdUserRangeAmpl = value; }
        }

        public bool LcdUserRangeAmplChanged
        {
            set { form.LcdUserRangeAmplChanged = value; }
        }

        public bool LcdUserRangeAmplInvalid
        {
            set { form.LcdUserRangeAmplInvalid = value; }
        }

        public string LcdUserRangeUnit
        {
            get { return form.LcdUserRangeUnit; }
            set { form.LcdUserRangeUnit = value; }
        }

        public bool LcdUserRangeUnitChanged
        {
            set { form.LcdUserRangeUnitChanged = value; }
        }

        public bool LcdUserRangeUnitInvalid
        {
            set { form.LcdUserRangeUnitInvalid = value; }
        }

        public string LcdDecimalPoint
        {
            get { return form.LcdDecimalPoint; }
            set { form.LcdDecimalPoint = value; }
        }

        public bool LcdDecimalPointChanged
        {
            set { form.LcdDecimalPointChanged = value; }
        }

        public bool UserRangeEnabled
        {
            // Readable as well as writable, so the current enabled state can be queried from the
            // form directly.
            get { return form.UserRangeEnabled; }
            set { form.UserRangeEnabled = value; }
        }

        public bool LcdSettingsEnabled
        {
            get { return form.LcdSettingsEnabled; }
            set { form.LcdSettingsEnabled = value; }
        }

        public string StartPointRad
        {
            // StartPointRad can be read back and has visibility, Changed and Invalid setters of
            // its own; the edit button flags below are likewise forwarded in both directions.
            get { return form.StartPointRad; }
            set { form.StartPointRad = value; }
        }

        public bool StartPointRadVisible
        {
            get { return form.StartPointRadVisible; }
            set { form.StartPointRadVisible = value; }
        }

        public bool UserTableEditButtonVisible
        {
            get { return form.UserTableEditButtonVisible; }
            set { form.UserTableEditButtonVisible = value; }
        }

        public bool UserTableEditButtonEnabled
        {
            get { return form.UserTableEditButtonEnabled; }
            set { form.UserTableEditButtonEnabled = value; }
        }

        public bool StartPointRadChanged
        {
            set { form.StartPointRadChanged = value; }
        }

        public bool StartPointRadInvalid
        {
            set { form.StartPointRadInvalid = value; }
        }

        public event EventHandler StartPointRadChange
        {
            // Handlers are attached to the form's event itself, so they run with whatever sender
            // and arguments the form supplies. Removing through this view detaches them from the
            // form as well.
            add { form.StartPointRadChange += value; }
            remove { form.StartPointRadChange -= value; }
        }

        public event EventHandler TransferFunctionChange
        {
            add { form.TransferFunctionChange += value; }
            remove { form.TransferFunctionChange -= value; }
        }

        public bool ProcessingTimeEnabled
        {
            get { return form.ProcessingTimeEnabled; }
            set { form.ProcessingTimeEnabled = value; }
        }

        public event EventHandler LocalControlChange
        {
            // The LCD and user range events below all forward subscription in the same way. A
            // handler added here stays registered on the form until it is removed through this
            // view or on the form.
            add { form.LocalControlChange += value; }
            remove { form.LocalControlChange -= value; }
        }

        public event EventHandler MeterConfigurationChange
        {
            add { form.MeterConfigurationChange += value; }
            remove { form.MeterConfigurationChange -= value; }
        }

        public event EventHandler MeterDisplayDecimalPointChange
        {
            add { form.MeterDisplayDecimalPointChange += value; }
            remove { form.MeterDisplayDecimalPointChange -= value; }
        }

        public event EventHandler Lcd1DisplayVariableChange
        {
            add { form.Lcd1DisplayVariableChange += value; }
            remove { form.Lcd1DisplayVariableChange -= value; }
        }

        public event EventHandler Lcd2DisplayVariableChange
        {
            add { form.Lcd2DisplayVariableChange += value; }
            remove { form.Lcd2DisplayVariableChange -= value; }
        }

        public event EventHandler UserUnitChange
        {
            add { form.UserUnitChange += value; }
            remove { form.UserUnitChange -= value; }
        }

        public event EventHandler UserRangeShiftChange
        {
            add { form.UserRangeShiftChange += value; }
            remove { form.UserRangeShiftChange -= value; }
        }

        public event EventHandler UserRangeAmplChange
        {
            add { form.UserRangeAmplChange += value; }
            remove { form.UserRangeAmplChange -= value; }
        }

        public IntPtr Handle
        {
            // Satisfies IWin32Window with the form's handle, so dialogs or message boxes given
            // this view as their owner are parented to the main window.
            get { return form.Handle; }
        }

        public object Invoke(Delegate method, params object[] args)
        {
            // Passes the delegate and arguments to the form's Invoke and returns its result, so
            // callers holding only this view can run code through the form's own thread.
            return form.Invoke(method, args);
        }

        #endregion
    }
}
