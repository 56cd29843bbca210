/*
 * Sits between an IHartView and the device held in Globals.Device, and drives reads, writes and
 * mode changes over the HART modem. The view pushes each user entry through a string or bool
 * setter. The setter parses and range-checks it into a private field plus an Invalid flag, then
 * calls UpdateViewFromEntries. That method compares the fields with the device's last-read values
 * to mark fields as changed or invalid and to enable Write and Switch. Device traffic is built as
 * lists of command transactions and run through viewLoader's progress dialog. After a successful
 * read or write, UpdateView copies the device back into the view. Most members dereference Device
 * without a null check, so a device must be selected first.
 */
using ConvertersLib;
using HartFrameLib;
using HartUniversalCommandsLib;
using ModbusCommandsLib;
using ModbusKonfigurator.Hart;
using ModbusKonfigurator.WriteProtect;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using ValueWithUnitLib;
using Enum = ConvertersLib.Enum;

namespace ModbusKonfigurator
{
    /// <summary>
    /// Keeps the user's pending entries in private fields, separate from the device object. Every
    /// Changed test therefore compares an entry with what the device last reported, and the upload
    /// sends only the differences.
    /// </summary>
    public class HartPresenter
    {
        /// <summary>
        /// The view receives the lists, values and flags, and raises the LCD change events.
        /// viewLoader opens every dialog, and its progress dialog runs every command list.
        /// </summary>
        private IHartView view;
        private ViewLoader viewLoader;
        /// <summary>
        /// Set through the write-only ModbusPresenter property. SettingsActionInvoked,
        /// SwitchToModbus and NewSearchDevice dereference it, so it must be assigned before they
        /// run.
        /// </summary>
        private ModbusPresenter modbusPresenter;

        /// <summary>
        /// Chosen by the three Restore* setters and sent later with HartCommand138 by
        /// RestoreFactorySettings. Until a setter receives true, it holds the enum's default value.
        /// </summary>
        private PC28ModbusDevice.UndoType undoType;
        /// <summary>
        /// Each numeric entry is a value field plus an Invalid flag. TryParse writes 0 into the
        /// value on failure, so the value is meaningful only while its flag is false; DataValid
        /// combines the flags.
        /// </summary>
        private bool numberOfPreamblesInvalid;
        private byte numberOfPreambles;
        private bool poolingAddressInvalid;
        private byte poolingAddress;
        private bool busAddressInvalid;
        private byte busAddress;
        private bool finalAssemblyNumberInvalid;
        private uint finalAssemblyNumber;
        private bool sensorSerialNumberInvalid;
        private uint sensorSerialNumber;
        /// <summary>
        /// Holds 1 or 0 from the WriteProtected setter. It is compared with Device.WriteProtectCode
        /// and sent with HartCommand247 when write protection is set.
        /// </summary>
        private byte writeProtectCode;
        private string message;
        private string tag;
        private string descriptor;
        /// <summary>
        /// Only replaced when the Date text parses. DateChanged looks at year, month and day only.
        /// </summary>
        private DateTime date;
        private bool dampingInvalid;
        private float damping;
        private TransferFunctionCodes transferFunction;
        /// <summary>
        /// Sent as a byte with HartCommand141, so only its low eight bits reach the device.
        /// </summary>
        private int processingTime;
        private bool upperRangeValueInvalid;
        private float upperRangeValue;
        private bool lowerRangeValueInvalid;
        private float lowerRangeValue;
        /// <summary>
        /// Unit in which upperRangeValue and lowerRangeValue are held and entered. The UnitCode
        /// setter converts both values whenever this changes, so they keep the same physical
        /// quantity.
        /// </summary>
        private UnitsCodes unitCode;
        private int baudRate;
        private System.IO.Ports.Parity parity;
        private System.IO.Ports.StopBits stopBits;
        /// <summary>
        /// When true, UpdateViewFromEntries forces the port fields to 9600, Even parity and one
        /// stop bit and locks them.
        /// </summary>
        private bool portDefaultSettings;
        private int deviceId;

        // LCD properties
        private LcdMeterDisplayVariable LcdMeterDisplayVariable;

        /// <summary>
        /// Six transfer-function descriptions in a fixed order for the view's list. The
        /// TransferFunction setter turns the selected text back into a code with Enum.Parse from
        /// ConvertersLib.
        /// </summary>
        private string[] _transferFunctions = new[]
        {  Enum.GetDescription(TransferFunctionCodes.Linear), Enum.GetDescription(TransferFunctionCodes.Square_root), Enum.GetDescription(TransferFunctionCodes.Square3), Enum.GetDescription(TransferFunctionCodes.Special), Enum.GetDescription(TransferFunctionCodes.Square5),Enum.GetDescription(TransferFunctionCodes.Square)};

        /// <summary>
        /// Fills every selection list on the view before anything else. It then copies the saved
        /// port settings into the HART modem from Globals and subscribes the LCD and user-range
        /// events. Globals.HartModem must therefore exist before the presenter is created.
        /// </summary>
        public HartPresenter(IHartView view, ViewLoader viewLoader)
        {
            this.view = view;
            this.viewLoader = viewLoader;
            this.view.UnitCodes = UnitCodesList();
            this.view.BaudRates = BaudRateList();
            this.view.ParityList = ParityList();
            this.view.StopBitsList = StopBitsList();
            this.view.TransferFunctionNames = _transferFunctions;

            Modem.PortName = Properties.Settings.Default.PortName;
            Modem.BaudRate = Properties.Settings.Default.BaudRate;
            Modem.Parity = Properties.Settings.Default.Parity;
            Modem.StopBits = Properties.Settings.Default.StopBits;

            this.view.LcdLocalControlItems = new[]
            {
                Enum.GetDescription(LcdLocalControl.Disabled),
                Enum.GetDescription(LcdLocalControl.Enabled)
            };
            this.view.LcdMeterConfigurationItems = new[]
            {
                Enum.GetDescription(LcdMeterConfiguration.NotInstalled),
                Enum.GetDescription(LcdMeterConfiguration.IntegralLCD)
            };
            this.view.LcdDisplay1ConfigurationItems = new[]{Strings.BaudRateParity, Strings.PercentOfRange};
            this.view.LcdDisplay2ConfigurationItems = new[]
            {
                Strings.PrimaryVariable,
                Strings.HeadTemp,
                Strings.ElectronicTemp,
                Strings.UserRange
            };

            // Only these two events edit the display-variable bits. The remaining LCD events just
            // trigger a refresh, because their values are read back from the view on demand by the
            // Lcd* properties.
            this.view.Lcd1DisplayVariableChange += View_Lcd1DisplayVariableChange;
            this.view.Lcd2DisplayVariableChange += View_Lcd2DisplayVariableChange;

            this.view.LocalControlChange += UpdateInvalidAndChangedProperties;
            this.view.MeterConfigurationChange += UpdateInvalidAndChangedProperties;

            this.view.MeterDisplayDecimalPointChange += UpdateInvalidAndChangedProperties;

            this.view.UserRangeShiftChange += UpdateInvalidAndChangedProperties;
            this.view.UserRangeAmplChange += UpdateInvalidAndChangedProperties;

            this.view.UserUnitChange += UpdateInvalidAndChangedProperties;

            this.view.StartPointRadChange += UpdateInvalidAndChangedProperties;

        }

        public ModbusPresenter ModbusPresenter
        {
            set { modbusPresenter = value; }
        }

        #region Configuration

        /// <summary>
        /// Returns the 17 unit descriptions sorted as strings with the default comparer, so the
        /// order shown follows the text and not the enum values.
        /// </summary>
        internal static string[] UnitCodesList()
        {
            List<string> list = new List<string>();
            list.AddRange(new[]
            {
                Enum.GetDescription(UnitsCodes.ATM),
                Enum.GetDescription(UnitsCodes.InHg),
                Enum.GetDescription(UnitsCodes.kPA),
                Enum.GetDescription(UnitsCodes.MPa),
                Enum.GetDescription(UnitsCodes.bar),
                Enum.GetDescription(UnitsCodes.mbar),
                Enum.GetDescription(UnitsCodes.psi),
                Enum.GetDescription(UnitsCodes.PA),
                Enum.GetDescription(UnitsCodes.mmHg),
                Enum.GetDescription(UnitsCodes.kg_SqCm),
                Enum.GetDescription(UnitsCodes.torr),
                Enum.GetDescription(UnitsCodes.FtH2O),
                Enum.GetDescription(UnitsCodes.InH2O),
                Enum.GetDescription(UnitsCodes.g_SqCm),
                Enum.GetDescription(UnitsCodes.in_H2O_4_degrees_C),
                Enum.GetDescription(UnitsCodes.mmH2O),
                Enum.GetDescription(UnitsCodes.mm_H2O_4_degrees_C)
            });
            list.Sort();
            return list.ToArray();
        }

        /// <summary>
        /// Offered as text; the BaudRate setter converts the chosen string with Converters.ToInt.
        /// The search dialog in NewSearchDevice uses a longer list that also starts at 600.
        /// </summary>
        internal static string[] BaudRateList()
        {
            return new[] {"1200", "2400", "4800", "9600", "19200", "28800", "38400", "57600", "115200"};
        }

        /// <summary>
        /// Order None, Odd, Even. Elsewhere Hart.Parity values are cast to and from
        /// System.IO.Ports.Parity through their numbers, so the two enums are treated as sharing
        /// numeric values.
        /// </summary>
        internal static string[] ParityList()
        {
            return new[] {Enum.GetDescription(Hart.Parity.None), Enum.GetDescription(Hart.Parity.Odd), Enum.GetDescription(Hart.Parity.Even)};
        }

        internal static string[] StopBitsList()
        {
            return new[] {Enum.GetDescription(Hart.StopBits.One), Enum.GetDescription(Hart.StopBits.Two)};
        }

        /// <summary>
        /// Globals.Device cast with "as", so it is null when nothing is selected or the selected
        /// device has another type. Only UpdateView checks for null.
        /// </summary>
        public PC28ModbusDevice Device
        {
            get { return Globals.Device as PC28ModbusDevice; }
        }

        public CommandTransactionLib.IModem Modem
        {
            get { return Globals.HartModem; }
        }

        public CommandTransactionLib.IModem ModbusModem
        {
            get { return Globals.ModbusModem; }
        }

        /// <summary>
        /// Only true has an effect: it records the undo type and refreshes. False is ignored, and
        /// nothing is sent until RestoreFactorySettings.
        /// </summary>
        public bool RestoreAllSettings
        {
            set
            {
                if (value)
                {
                    undoType = PC28ModbusDevice.UndoType.UndoAll;
                    UpdateViewFromEntries();
                }
            }
        }

        public bool RestoreSensorTrim
        {
            set
            {
                if (value)
                {
                    undoType = PC28ModbusDevice.UndoType.UndoSensorTrim;
                    UpdateViewFromEntries();
                }
            }
        }

        public bool RestoreAnalogoutputTrim
        {
            set
            {
                if (value)
                {
                    undoType = PC28ModbusDevice.UndoType.UndoAnalogOutputTrim;
                    UpdateViewFromEntries();
                }
            }
        }

        /// <summary>
        /// Accepted range is 3 to 20. Example: "25" parses but is above 20, so it is invalid; "abc"
        /// fails TryParse and leaves 0, which is also flagged.
        /// </summary>
        public string NumberOfPreambles
        {
            set
            {
                numberOfPreamblesInvalid = !byte.TryParse(value, out numberOfPreambles);
                if (numberOfPreambles < 3 || numberOfPreambles > 20) numberOfPreamblesInvalid = true;
                UpdateViewFromEntries();
            }
        }

        /// <summary>
        /// Accepted range is 0 to 15. Example: "16" parses as a byte and is flagged; "300" already
        /// fails the byte parse.
        /// </summary>
        public string PoolingAddress
        {
            set
            {
                poolingAddressInvalid = !byte.TryParse(value, out poolingAddress);
                if (poolingAddress < 0 || poolingAddress > 15) poolingAddressInvalid = true;
                UpdateViewFromEntries();
            }
        }

        /// <summary>
        /// Accepted range is 1 to 247, the Modbus slave address range. Example: "0" is flagged;
        /// "248" parses as a byte but is out of range.
        /// </summary>
        public string BusAddress
        {
            set
            {
                busAddressInvalid = !byte.TryParse(value, out busAddress);
                if (busAddress < 1 || busAddress > 247) busAddressInvalid = true;
                UpdateViewFromEntries();
            }
        }

        /// <summary>
        /// Only the uint parse is checked, so any value from 0 to 4294967295 is accepted.
        /// </summary>
        public string FinalAssemblyNumber
        {
            set
            {
                finalAssemblyNumberInvalid = !uint.TryParse(value, out finalAssemblyNumber);
                UpdateViewFromEntries();
            }
        }

        /// <summary>
        /// The upper limit 16777216 is 2 to the 24th, so the number must fit in three bytes.
        /// Example: 16777215 is accepted and 16777216 is flagged.
        /// </summary>
        public string SensorSerialNumber
        {
            set
            {
                sensorSerialNumberInvalid = !uint.TryParse(value, out sensorSerialNumber);
                if (sensorSerialNumber >= 16777216) sensorSerialNumberInvalid = true;
                UpdateViewFromEntries();
            }
        }

        /// <summary>
        /// The getter reports the pending entry, not the device state. The setter marks the field
        /// changed when it differs from Device.WriteProtectCode.
        /// </summary>
        public bool WriteProtected
        {
            get { return writeProtectCode != 0; }
            set
            {
                writeProtectCode = value ? (byte)1 : (byte)0;
                view.WriteProtectedChanged = writeProtectCode != Device.WriteProtectCode;
                UpdateViewFromEntries();
            }
        }

        /// <summary>
        /// A message counts as changed only when it differs after trailing spaces are trimmed and
        /// case is ignored. Example: "ABC  " against the device's "abc" is unchanged. Tag and
        /// Descriptor use the same rule.
        /// </summary>
        public string Message
        {
            set
            {
                message = value;
                view.MessageChanged = !message.TrimEnd(' ').Equals(Device.Message.ToString().TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
                UpdateViewFromEntries();
            }
        }

        public string Tag
        {
            set
            {
                tag = value;
                view.TagChanged = !tag.TrimEnd(' ').Equals(Device.Tag.ToString().TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
                UpdateViewFromEntries();
            }
        }

        public string Descriptor
        {
            set
            {
                descriptor = value;
                view.DescriptorChanged = !descriptor.TrimEnd(' ').Equals(Device.Descriptor.ToString().TrimEnd(' '), StringComparison.OrdinalIgnoreCase);
                UpdateViewFromEntries();
            }
        }

        /// <summary>
        /// Text that does not parse is ignored: the previous date, the changed flag and the view
        /// stay as they were, and no invalid flag exists for the date.
        /// </summary>
        public string Date
        {
            set
            {
                if (DateTime.TryParse(value, out date))
                {
                    view.DateChanged = date != Device.Date;
                    UpdateViewFromEntries();
                }
            }
        }

        /// <summary>
        /// Any non-negative float is accepted. TryParse uses the current culture, so the decimal
        /// separator follows the user's locale, as UpdateView's formatting does.
        /// </summary>
        public string Damping
        {
            set
            {
                dampingInvalid = !float.TryParse(value, out damping);
                if (damping < 0f) dampingInvalid = true;
                UpdateViewFromEntries();
            }
        }

        public string TransferFunction
        {
            set
            {
                transferFunction = (TransferFunctionCodes) Enum.Parse(typeof(TransferFunctionCodes), value);
                UpdateViewFromEntries();
            }
        }

        /// <summary>
        /// Taken as an int without validation; see the byte cast applied when it is uploaded.
        /// </summary>
        public int ProcessingTime
        {
            set
            {
                processingTime = value;
				UpdateViewFromEntries();
            }
        }

        /// <summary>
        /// The entry is read in unitCode, converted with GetInUnit into the device's sensor-limit
        /// unit and checked against the sensor limits. Example: with unitCode mbar and limits 0 to
        /// 10 bar, "2000" becomes 2 bar and is accepted, while "20000" becomes 20 bar and is
        /// flagged.
        /// </summary>
        public string UpperRangeValue
        {
            set
            {
                upperRangeValueInvalid = !float.TryParse(value, out upperRangeValue);
                var upperRangeInSensorUnit = ((double)upperRangeValue)
                    .CreateAbsoluteValueWithUnit(unitCode)
                    .GetInUnit(Device.SensorLimitUnitsCode);
                if ((double)upperRangeInSensorUnit < Device.LowerSensorLimit || (double)upperRangeInSensorUnit > Device.UpperSensorLimit) upperRangeValueInvalid = true;
                UpdateViewFromEntries();
            }
        }

        /// <summary>
        /// Same check as UpperRangeValue, against the same sensor limits.
        /// </summary>
        public string LowerRangeValue
        {
            set
            {
                lowerRangeValueInvalid = !float.TryParse(value, out lowerRangeValue);
                var lowerRangeInSensorUnit = ((double)lowerRangeValue)
                    .CreateAbsoluteValueWithUnit(unitCode)
                    .GetInUnit(Device.SensorLimitUnitsCode);
                if ((double)lowerRangeInSensorUnit < Device.LowerSensorLimit || (double)lowerRangeInSensorUnit > Device.UpperSensorLimit) lowerRangeValueInvalid = true;
                UpdateViewFromEntries();
            }
        }

        /// <summary>
        /// Order matters here. Both range values are wrapped in the old unit before unitCode is
        /// replaced, and are converted into the new unit afterwards. Example: a range of 0 to 1 bar
        /// switched to mbar is shown as 0 to 1000.
        /// </summary>
        public string UnitCode
        {
            set
            {
                var lowerRangeValueWithUnit = ((double)lowerRangeValue).CreateAbsoluteValueWithUnit(unitCode);
                var upperRangeValueWithUnit = ((double)upperRangeValue).CreateAbsoluteValueWithUnit(unitCode);

                unitCode = (UnitsCodes) Enum.Parse(typeof(UnitsCodes), value);
                view.UnitCodeChanged = unitCode != Device.PVUnitsCode;
                UpdateViewFromEntries();

                // The sensor limits are stored in SensorLimitUnitsCode and converted for display
                // in the newly chosen unit.
                float upperSensorLimit = (float)((double)Device.UpperSensorLimit).CreateAbsoluteValueWithUnit(Device.SensorLimitUnitsCode)
                                          .GetInUnit(unitCode).Value;
                float lowerSensorLimit = (float)((double)Device.LowerSensorLimit).CreateAbsoluteValueWithUnit(Device.SensorLimitUnitsCode)
                                          .GetInUnit(unitCode).Value;
                // The minimum span is a difference, so it is built as a relative value, while the
                // limits are built as absolute values.
                float minimumSpan = (float)((double)Device.MinimumSpan).CreateRelativeValueWithUnit(Device.SensorLimitUnitsCode)
                                          .GetInUnit(unitCode).Value;
                view.UpperSensorLimit = upperSensorLimit.ToString();
                view.UpperSensorLimitUnit = Enum.GetDescription(unitCode);
                view.LowerSensorLimit = lowerSensorLimit.ToString();
                view.LowerSensorLimitUnit = Enum.GetDescription(unitCode);
                view.MinimumSpan = minimumSpan.ToString();
                view.MinimumSpanUnit = Enum.GetDescription(unitCode);

                // The converted range values replace the fields and are written to the view with
                // the new unit text.
                lowerRangeValue = (float)lowerRangeValueWithUnit.GetInUnit(unitCode).Value;
                upperRangeValue = (float)upperRangeValueWithUnit.GetInUnit(unitCode).Value;
                view.UpperRangeValue = upperRangeValue.ToString();
                view.UpperRangeValueUnit = Enum.GetDescription(unitCode);
                view.LowerRangeValue = lowerRangeValue.ToString();
                view.LowerRangeValueUnit = Enum.GetDescription(unitCode);
            }
        }

        /// <summary>
        /// Converters.ToInt turns the selected text into the rate; the field counts as changed when
        /// it differs from Device.BaudRate.
        /// </summary>
        public string BaudRate
        {
            set
            {
                baudRate = Converters.ToInt(value);
                view.BaudRateChanged = baudRate != Device.BaudRate;
                UpdateViewFromEntries();
            }
        }

        /// <summary>
        /// The text is parsed to Hart.Parity, then cast numerically to System.IO.Ports.Parity for
        /// comparison with the device and for the modem.
        /// </summary>
        public string Parity
        {
            set
            {
                parity = (System.IO.Ports.Parity) (Hart.Parity) Enum.Parse(typeof(Hart.Parity), value);
                view.ParityChanged = parity != Device.Parity;
                UpdateViewFromEntries();
            }
        }

        public string StopBits
        {
            set
            {
                stopBits = (System.IO.Ports.StopBits) (Hart.StopBits) Enum.Parse(typeof(Hart.StopBits), value);
                view.StopBitsChanged = stopBits != Device.StopBits;
                UpdateViewFromEntries();
            }
        }

        public bool PortDefaultSettings
        {
            set
            {
                portDefaultSettings = value;
                UpdateViewFromEntries();
            }
        }

        /// <summary>
        /// Accepted only when it parses as an int below 16777216, i.e. fits in 24 bits. The changed
        /// flag is refreshed only for a parsed value; otherwise it keeps its old state.
        /// </summary>
        public string DeviceId
        {
            set
            {
                bool isParsed = int.TryParse(value, out deviceId) && deviceId < 16777216;
                view.DeviceIdInvalid = !isParsed;
                if (isParsed)
                    view.DeviceIdChanged = deviceId != Device.DeviceIdNumber;
                UpdateViewFromEntries();
            }
        }

        /// <summary>
        /// Only these eight flags count. The date, device id, start point and LCD user-range checks
        /// mark fields in the view but do not block Write or Switch.
        /// </summary>
        private bool DataValid
        {
            get
            {
                return !numberOfPreamblesInvalid
                        && !poolingAddressInvalid
                        && !busAddressInvalid
                        && !finalAssemblyNumberInvalid
                        && !sensorSerialNumberInvalid
                        && !dampingInvalid
                        && !upperRangeValueInvalid
                        && !lowerRangeValueInvalid;
            }
        }
        #endregion

        /// <summary>
        /// Copies every device value into the view, then recomputes the enables and the changed
        /// flags. Called after each successful download or upload. It does nothing while no
        /// PC28ModbusDevice is selected.
        /// </summary>
        public void UpdateView()
        {
            if (Device != null)
            {
                view.DeviceName = Device.ToString();
                // The id is padded to eight digits; for example 1234 is shown as "00001234".
                view.DeviceId = Device.DeviceIdNumber.ToString("00000000");
                view.ManufacturerIdCode = Device.ManufacturerIdentificationCode.ToString();
                view.ManufacturerDeviceTypeCode = Device.ManufacturerDeviceTypeCode.ToString();
                view.NumberOfPreambles = Device.NumberOfPreambles.ToString();
                view.UniversalCommandRevision = Device.UniversalCommandRevision.ToString();
                view.TransmitterSpecCmdRev = Device.TransmitterSpecificCmdRevision.ToString();
                view.SoftwareRevision = Device.SoftwareRevision.ToString();
                view.HardwareRevision = Device.HardwareRevision.ToString();
                view.DeviceFunctionFlags = Device.DeviceFunctionFlags.ToString();
                view.SensorSerialNumber = Device.SensorSerialNumber.ToString();
                view.PrivateLabelDistributorCode = Device.PrivateLabelDistributorCode.ToString();
                view.PoolingAddress = Device.PollingAddress.ToString();
                view.FinalAssemblyNumber = Device.FinalAssemblyNumber.ToString();
                view.BusAddress = Device.ModbusAddress.ToString();
                view.Tag = Device.Tag.ToString().TrimEnd(' ');
                view.Descriptor = Device.Descriptor.ToString().TrimEnd(' ');
                view.Message = Device.Message.ToString().TrimEnd(' ');
                // A fixed yyyy-MM-dd format, so the shown date does not depend on the user's
                // culture.
                view.Date = Device.Date.ToString("yyyy-MM-dd");
                view.UnitCode = Enum.GetDescription(Device.PVUnitsCode);
                view.UpperSensorLimit = Device.UpperSensorLimit.ToString(); 
                view.UpperSensorLimitUnit = Enum.GetDescription(Device.SensorLimitUnitsCode);
                view.LowerSensorLimit = Device.LowerSensorLimit.ToString(); 
                view.LowerSensorLimitUnit = Enum.GetDescription(Device.SensorLimitUnitsCode);
                view.MinimumSpan = Device.MinimumSpan.ToString(); 
                view.MinimumSpanUnit = Enum.GetDescription(Device.SensorLimitUnitsCode);
                view.UpperRangeValue = Device.UpperRangeValue.ToString();
                view.UpperRangeValueUnit = Enum.GetDescription(Device.PVUnitsCode);
                view.LowerRangeValue = Device.LowerRangeValue.ToString();
                view.LowerRangeValueUnit = Enum.GetDescription(Device.PVUnitsCode);
                // Format "0.0#" keeps one to two decimals. Examples: 2 gives "2.0", 1.5 gives
                // "1.5", 1.234 gives "1.23".
                view.Damping = Device.DampingValue.ToString("0.0#");
                view.WriteProtected = Device.WriteProtectCode != 0;
                view.PVUnit = Enum.GetDescription(Device.PVUnitsCode);
                view.PV = Device.PrimaryVariable.ToString("0.000");
                view.SVUnit = Enum.GetDescription(Device.SVUnitsCode);
                view.SV = Device.SecondVariable.ToString("0.000");
                view.TVUnit = Enum.GetDescription(Device.TVUnitsCode);
                view.TV = Device.ThirdVariable.ToString("0.000");
                view.FVUnit = Enum.GetDescription(Device.FVUnitsCode);
                view.FV = Device.FourthVariable.ToString("0.000");
                view.Current = Device.Current.ToString("0.000");
                view.CurrentEnabled = CurrentSupported;
                view.PercentOfRange = Device.PercentOfRange.ToString("0.000");
                view.BaudRate =  Device.BaudRate.ToString();
                // The device parity and stop bits are cast through byte into the Hart enums, so
                // the matching descriptions can be shown.
                view.Parity = Enum.GetDescription((Hart.Parity) (byte) Device.Parity);
                view.StopBits = Enum.GetDescription((Hart.StopBits) (byte) Device.StopBits);
                // Reading, writing and the device actions are available only while the device
                // reports configuration mode (HartMode). Writing also requires valid input, no write protection and
                // at least one change.
                view.ReadEnabled = Device.State == State.HartMode;
                view.WriteEnabled = Device.State == State.HartMode && DataValid && Device.WriteProtectCode == 0 && ConfigurationWasChanged;
                view.CalibrateEnabled = Device.State == State.HartMode && Device.WriteProtectCode == 0;
                view.SetWriteProtectEnabled = Device.State == State.HartMode;
                view.RestartDeviceEnabled = Device.State == State.HartMode;
                view.SetPVZeroEnabled = Device.State == State.HartMode && Device.WriteProtectCode == 0;
                view.SwitchToModbusEnabled = Device.State == State.HartMode && DataValid;
                view.UserTableEditButtonEnabled = Device.State == State.HartMode && Device.WriteProtectCode == 0;
                // ConfigurationChanged is masked out before the status is shown, so that flag
                // never appears in the status text.
                FieldDeviceStatusFlags deviceStatus = Device.FieldDeviceStatus.Value & ~FieldDeviceStatusFlags.ConfigurationChanged;
                view.DeviceStatus = new FieldDeviceStatus((byte)deviceStatus).ToString();
                view.Mode = Enum.GetDescription(Device.State);

                // The port fields show the HART modem's current settings, while BaudRate, Parity
                // and StopBits above show the device's Modbus settings.
                view.PortName = Modem.PortName;
                view.PortBaudRate = Modem.BaudRate.ToString();
                view.PortParity = Enum.GetDescription((Hart.Parity)(byte)Modem.Parity);
                view.PortStopBits = Enum.GetDescription((Hart.StopBits)(byte)Modem.StopBits);

                view.TransferFunction = Enum.GetDescription(Device.TransferFunctionCode);
                view.TransferFunctionChanged = TransferFunctionChanged;
                view.StartPointRad = Device.StartPointRad.ToString("0.0");
                view.StartPointRadChanged = StartPointRadChanged;
                view.ProcessingTime = Device.Filtration;


                // The default-settings checkbox is cleared on every refresh, so the port fields
                // are unlocked again.
                view.PortDefaultSettings = false;

                // Each changed flag is recomputed from the pending fields against the freshly read
                // device values.
                view.PoolingAddressChanged = PoolingAddressChanged;
                view.NumberOfPreamblesChanged = NumberOfPreamblesChanged;
                view.FinalAssemblyNumberChanged = FinalAssemblyNumberChanged;
				view.SensorSerialNumberChanged = SensorSerialNumberChanged;
				view.BusAddressChanged = BusAddressChanged;
                view.UnitCodeChanged = UnitCodeChanged;
                view.DampingChanged = DampingChanged;
                view.UpperRangeValueChanged = UpperRangeValueChanged;
                view.LowerRangeValueChanged = LowerRangeValueChanged;

                view.TagChanged = TagChanged;
                view.DescriptorChanged = DescriptorChanged;
                view.MessageChanged = MessageChanged;
                view.DateChanged = DateChanged;
                view.WriteProtectedChanged = WriteProtectedChanged;
                view.BaudRateChanged = BaudRateChanged;
                view.ParityChanged = ParityChanged;
                view.StopBitsChanged = StopBitsChanged;

                view.ProcessingTimeChanged = ProcessingTimeChanged;

                // LCD properties
                view.LcdLocalControl = Enum.GetDescription(Device.LcdControlMode);
                view.LcdMeterConfiguration = Enum.GetDescription(Device.LcdMeterConfiguration);

                view.LcdDisplay1Configuration = GetLcdDisplay1Configuration(Device.LcdMeterDisplayVariable);
                view.LcdDisplay2Configuration = GetLcdDisplay2Configuration(Device.LcdMeterDisplayVariable);

                view.LcdUserRangeShift = Device.LcdUserRangeShift.ToString("0.000");
                view.LcdUserRangeAmpl = Device.LcdUserRangeAmpl.ToString("0.000");
                view.LcdUserRangeUnit = Device.LcdUserUnit;
                view.LcdDecimalPoint = Enum.GetDescription(Device.LcdMeterDisplayDecimalPoint);

                view.LcdLocalControlChanged = LcdLocalControlChanged;
                view.LcdMeterConfigurationChanged = LcdMeterConfigurationChanged;
                view.LcdDecimalPointChanged = LcdMeterDisplayDecimalPointChanged;
                view.LcdUserRangeUnitChanged = LcdUserRangeUnitChanged;

                view.LcdDisplay1ConfigurationChanged = LcdDisplay1ConfigurationChanged;
                view.LcdDisplay2ConfigurationChanged = LcdDisplay2ConfigurationChanged;

                view.LcdUserRangeShiftChanged = LcdUserRangeShiftChanged;
                view.LcdUserRangeAmplChanged = LcdUserRangeAmplChanged;

                view.UserRangeEnabled = UserRangeEnabled;
                view.ProcessingTimeEnabled = ProcessingTimeEnabled;

                // The device id field is editable only when ExtensionProxy.HasExtraProvileges
                // returns true; the upload uses the same test.
                view.DeviceIdReadOnly = !ExtensionProxy.HasExtraProvileges();
            }
        }
        
        /// <summary>
        /// Compares the text on the view with the text derived from the device's bits, so the
        /// comparison has no numeric tolerance.
        /// </summary>
        private bool LcdDisplay1ConfigurationChanged
        {
            get { return view.LcdDisplay1Configuration != GetLcdDisplay1Configuration(Device.LcdMeterDisplayVariable); }
        }

        private bool LcdDisplay2ConfigurationChanged
        {
            get { return view.LcdDisplay2Configuration != GetLcdDisplay2Configuration(Device.LcdMeterDisplayVariable); }
        }

        

        /// <summary>
        /// Only the PercentOfRange bit is changed; all other bits keep their
        /// values.
        /// </summary>
        private void View_Lcd1DisplayVariableChange(object sender, EventArgs e)
        {
            if (view.LcdDisplay1Configuration == Strings.PercentOfRange)
            {
                LcdMeterDisplayVariable |= LcdMeterDisplayVariable.PercentOfRange;
            }
            else
            {
                LcdMeterDisplayVariable &= ~LcdMeterDisplayVariable.PercentOfRange;
            }

            UpdateViewFromEntries();
        }

        /// <summary>
        /// Only the PercentOfRange bit decides; every other bit is ignored.
        /// </summary>
        private string GetLcdDisplay1Configuration(LcdMeterDisplayVariable lcdMeterDisplayVariable)
        {
            return lcdMeterDisplayVariable.HasFlag(LcdMeterDisplayVariable.PercentOfRange)
                       ? Strings.PercentOfRange
                       : Strings.BaudRateParity;
        }

        /// <summary>
        /// Both line-2 bits are cleared first and then set again from the selection. The
        /// combinations are: user range = UserRerange only, head temperature =
        /// HeadOrElectronicTemp only, electronics temperature = both bits, primary variable
        /// = neither bit. GetLcdDisplay2Configuration uses the same mapping in reverse.
        /// </summary>
        private void View_Lcd2DisplayVariableChange(object sender, EventArgs e)
        {
            LcdMeterDisplayVariable &= ~(LcdMeterDisplayVariable.HeadOrElectronicTemp
                                         | LcdMeterDisplayVariable.UserRerange);

            var lcd2DisplayVariable = view.LcdDisplay2Configuration;
            if (lcd2DisplayVariable == Strings.UserRange)
            {
                LcdMeterDisplayVariable |= LcdMeterDisplayVariable.UserRerange;
            }

            if (lcd2DisplayVariable == Strings.HeadTemp)
            {
                LcdMeterDisplayVariable |= LcdMeterDisplayVariable.HeadOrElectronicTemp;
            }

            if (lcd2DisplayVariable == Strings.ElectronicTemp)
            {
                LcdMeterDisplayVariable |= LcdMeterDisplayVariable.HeadOrElectronicTemp;
                LcdMeterDisplayVariable |= LcdMeterDisplayVariable.UserRerange;
            }

            // Bit 0 and every bit above bit 7 are ignored. The result is true only when, among
            // bits 1 to 7, exactly the UserRerange bit is set. UpdateViewFromEntries then overwrites
            // this with UserRangeEnabled.
            view.UserRangeEnabled = ((int)LcdMeterDisplayVariable & 0x00FE) == (int)LcdMeterDisplayVariable.UserRerange;
            UpdateViewFromEntries();
        }

        /// <summary>
        /// Masks the value down to the UserRerange and HeadOrElectronicTemp bits, so the four
        /// possible combinations select exactly one of four texts.
        /// </summary>
        private string GetLcdDisplay2Configuration(LcdMeterDisplayVariable lcdMeterDisplayVariable)
        {
            lcdMeterDisplayVariable &= LcdMeterDisplayVariable.UserRerange |
                                       LcdMeterDisplayVariable.HeadOrElectronicTemp;
            switch (lcdMeterDisplayVariable)
            {
                case LcdMeterDisplayVariable.HeadOrElectronicTemp:
                    return Strings.HeadTemp;

                case LcdMeterDisplayVariable.HeadOrElectronicTemp | LcdMeterDisplayVariable.UserRerange:
                    return Strings.ElectronicTemp;

                case LcdMeterDisplayVariable.UserRerange:
                    return Strings.UserRange;

                default:
                    return Strings.PrimaryVariable;
            }
        }

        /// <summary>
        /// True when any entry differs from the device. The LCD items count only when LcdSupported
        /// is true. The result gates the Write button and UploadParametersToDevice, and chooses the
        /// prompts in SwitchToModbus.
        /// </summary>
        private bool ConfigurationWasChanged
        {
            get
            {
                return PoolingAddressChanged ||
                       NumberOfPreamblesChanged ||
                       FinalAssemblyNumberChanged ||
                       SensorSerialNumberChanged ||
                       BusAddressChanged ||
                       UnitCodeChanged ||
                       DampingChanged ||
                       TagChanged ||
                       DescriptorChanged ||
                       MessageChanged ||
                       DateChanged ||
                       WriteProtectedChanged ||
                       CommunicationPropertiesWasChanged ||
                       UpperRangeValueChanged ||
                       LowerRangeValueChanged ||
                       DeviceIdChanged ||
                       TransferFunctionChanged ||
                       StartPointRadChanged||
                       ProcessingTimeChanged ||
                       (LcdSupported &&
                        (LcdLocalControlChanged ||
                         LcdMeterConfigurationChanged ||

                         LcdDisplay1ConfigurationChanged ||
                         LcdDisplay2ConfigurationChanged ||
                         LcdMeterDisplayDecimalPointChanged ||

                         LcdUserRangeUnitChanged ||
                         LcdUserRangeShiftChanged ||
                         LcdUserRangeAmplChanged));
            }
        }

        /// <summary>
        /// Listed in ConfigurationWasChanged, so an edited id enables Write even though the id is
        /// sent only through the extension command.
        /// </summary>
        private bool DeviceIdChanged
        {
            get { return deviceId != Device.DeviceIdNumber; }
        }

        /// <summary>
        /// Any one of the three port settings changing causes a single HartCommand137 that carries
        /// all three.
        /// </summary>
        private bool CommunicationPropertiesWasChanged
        {
            get { return (BaudRateChanged || ParityChanged || StopBitsChanged); }
        }

        private bool PoolingAddressChanged
        {
            get { return Device.PollingAddress != 0; }
        }

        private bool NumberOfPreamblesChanged
        {
            get { return numberOfPreambles != Device.NumberOfPreambles; }
        }

        private bool FinalAssemblyNumberChanged
        {
            get { return finalAssemblyNumber != Device.FinalAssemblyNumber; }
        }

        private bool SensorSerialNumberChanged
        {
            get { return sensorSerialNumber != Device.SensorSerialNumber; }
        }

        private bool BusAddressChanged
        {
            get { return busAddress != Device.ModbusAddress; }
        }

        private bool UnitCodeChanged
        {
            get { return unitCode != Device.PVUnitsCode; }
        }

        /// <summary>
        /// Uses a tolerance of 0.001. Example: an entry of 1.0004 against a device value of 1.0
        /// counts as unchanged.
        /// </summary>
        private bool DampingChanged
        {
            get { return Math.Abs(damping - Device.DampingValue) > 0.001; }
        }

        /// <summary>
        /// The device's upper range value is converted from PVUnitsCode into the entered unit
        /// before comparing with a tolerance of 1e-6. Example: a device value of 1 bar against an
        /// entry of 1000 mbar is unchanged.
        /// </summary>
        private bool UpperRangeValueChanged
        {
            get {
                var deviceUpperRangeValue = ((double)Device
                    .UpperRangeValue).CreateAbsoluteValueWithUnit(Device.PVUnitsCode)
                    .GetInUnit(unitCode);
                return Math.Abs(upperRangeValue
                    - deviceUpperRangeValue
                    .Value) > 0.000001;
            }            
        }

        /// <summary>
        /// Same conversion and tolerance as UpperRangeValueChanged, applied to the lower range
        /// value.
        /// </summary>
        private bool LowerRangeValueChanged
        {
            get {
                var deviceLowerRangeValue = ((double)Device
                    .LowerRangeValue).CreateAbsoluteValueWithUnit(Device.PVUnitsCode)
                    .GetInUnit(unitCode);
                return Math.Abs(lowerRangeValue 
                    - deviceLowerRangeValue
                    .Value) > 0.000001;
            }
        }

        private bool TagChanged
        {
            get { return !tag.TrimEnd(' ').Equals(Device.Tag.ToString().TrimEnd(' '), StringComparison.OrdinalIgnoreCase); }
        }

        private bool DescriptorChanged
        {
            get { return !descriptor.TrimEnd(' ').Equals(Device.Descriptor.ToString().TrimEnd(' '), StringComparison.OrdinalIgnoreCase); }
        }

        private bool MessageChanged
        {
            get { return !message.TrimEnd(' ').Equals(Device.Message.ToString().TrimEnd(' '), StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// Compares the calendar day only, so a different time of day never counts as a change.
        /// </summary>
        private bool DateChanged
        {
            get {
                return date.Year != Device.Date.Year
                    || date.Month != Device.Date.Month
                    || date.Date.Day != Device.Date.Day;
            }
        }

        /// <summary>
        /// Compares the 0 or 1 entry with the device code. A device code other than 0 or 1
        /// therefore always counts as changed.
        /// </summary>
        private bool WriteProtectedChanged
        {
            get { return writeProtectCode != Device.WriteProtectCode; }
        }

        private bool BaudRateChanged
        {
            get { return baudRate != Device.BaudRate; }
        }

        private bool ParityChanged
        {
            get { return parity != Device.Parity; }
        }

        private bool StopBitsChanged
        {
            get { return stopBits != Device.StopBits; }
        }

        private bool TransferFunctionChanged
        {
            get { return transferFunction != Device.TransferFunctionCode; }
        }

        private bool ProcessingTimeChanged
        {
            get { return processingTime != Device.Filtration; }
        }

        //LCD properties
        public bool LcdLocalControlChanged
        {
            get { return Device.LcdControlMode !=
                         (LcdLocalControl)Enum.Parse(typeof(LcdLocalControl), view.LcdLocalControl);
            }
        }

        public bool LcdMeterConfigurationChanged
        {
            get { return Device.LcdMeterConfiguration !=
                         (LcdMeterConfiguration)Enum.Parse(typeof(LcdMeterConfiguration), view.LcdMeterConfiguration);
            }
        }

        public bool LcdMeterDisplayDecimalPointChanged
        {
            get { return Device.LcdMeterDisplayDecimalPoint !=
                         (LcdMeterDisplayDecimalPoint)Enum.Parse(typeof(LcdMeterDisplayDecimalPoint), view.LcdDecimalPoint);
            }
        }

        /// <summary>
        /// This is a text comparison against the device value formatted as "0.000". Example: with a
        /// device value of 1.5, an entry of "1.5" differs from "1.500" and counts as changed.
        /// </summary>
        public bool LcdUserRangeShiftChanged
        {
            get { return !string.Equals(view.LcdUserRangeShift, Device.LcdUserRangeShift.ToString("0.000")); }
        }

        /// <summary>
        /// Unparsable text only marks the field; LcdUserRangeShift then returns NaN for the upload.
        /// </summary>
        public bool LcdUserRangeShiftInvalid
        {
            get
            {
                float value;
                return !float.TryParse(view.LcdUserRangeShift, out value);
            }
        }

        public bool LcdUserRangeAmplChanged
        {
            get { return !string.Equals(view.LcdUserRangeAmpl, Device.LcdUserRangeAmpl.ToString("0.000")); }
        }

        public bool LcdUserRangeAmplInvalid
        {
            get
            {
                float value;
                return !float.TryParse(view.LcdUserRangeAmpl, out value);
            }
        }

        /// <summary>
        /// A null device or null unit is treated as an empty string. Trailing spaces are trimmed,
        /// and the comparison is case-sensitive.
        /// </summary>
        public bool LcdUserRangeUnitChanged
        {
            get { return !string.Equals(Device?.LcdUserUnit?.TrimEnd(' ') ?? "",
                                        view.LcdUserRangeUnit.TrimEnd(' '),
                                        StringComparison.InvariantCulture); }
        }

        /// <summary>
        /// Compared as text with the device value formatted as "0.0". Example: "5" against a device
        /// value of 5 ("5.0") counts as changed.
        /// </summary>
        public bool StartPointRadChanged
        {
            get { return !string.Equals(view.StartPointRad, Device.StartPointRad.ToString("0.0")); }
        }

        /// <summary>
        /// Valid range is 0 to 100. Because the check is written as a negated range test, a NaN
        /// entry also fails it and counts as invalid.
        /// </summary>
        public bool StartPointRadInvalid
        {
            get
            {
                float value;
                return !float.TryParse(view.StartPointRad, out value) || !(value >= 0 && value <= 100);
            }
        }

        /// <summary>
        /// Adapts the plain view events to UpdateViewFromEntries so that any LCD or user-range edit
        /// refreshes the flags and enables.
        /// </summary>
        private void UpdateInvalidAndChangedProperties(object o, EventArgs e)
        {
            UpdateViewFromEntries();    
        }

        /// <summary>
        /// Runs after every entry change. For each validated field, it sets either the Invalid flag
        /// or the Changed flag on the view, never both. It then updates visibility and the port
        /// locks, and finally recomputes Write and Switch from DataValid and
        /// ConfigurationWasChanged.
        /// </summary>
        private void UpdateViewFromEntries()
        {
            if (numberOfPreamblesInvalid)
                view.NumberOfPreamblesInvalid = numberOfPreamblesInvalid;
            else
                view.NumberOfPreamblesChanged = numberOfPreambles != Device.NumberOfPreambles;

            if (poolingAddressInvalid)
                view.PoolingAddressInvalid = poolingAddressInvalid;
            else
                view.PoolingAddressChanged = poolingAddress != Device.PollingAddress;

            if (busAddressInvalid)
                view.BusAddressInvalid = busAddressInvalid;
            else
                view.BusAddressChanged = busAddress != Device.ModbusAddress;

            if (finalAssemblyNumberInvalid)
                view.FinalAssemblyNumberInvalid = finalAssemblyNumberInvalid;
            else
                view.FinalAssemblyNumberChanged = finalAssemblyNumber != Device.FinalAssemblyNumber;

            if (sensorSerialNumberInvalid)
                view.SensorSerialNumberInvalid = sensorSerialNumberInvalid;
            else
                view.SensorSerialNumberChanged = sensorSerialNumber != Device.SensorSerialNumber;

            // This branch compares the damping exactly, while DampingChanged allows 0.001, so the
            // two can disagree for values that differ by less than that.
            if (dampingInvalid)
                view.DampingInvalid = dampingInvalid;
            else
                view.DampingChanged = damping != Device.DampingValue;

            // The view text is rewritten from the parsed field before the visibility tests below
            // read it back.
            view.TransferFunction = Enum.GetDescription(transferFunction);
            view.TransferFunctionChanged = TransferFunctionChanged;
            // The start point field is shown only for the Square_root and Square transfer
            // functions. The user table button is shown only for Special (the user table).
            view.StartPointRadVisible = view.TransferFunction == Enum.GetDescription(TransferFunctionCodes.Square_root)
                || view.TransferFunction == Enum.GetDescription(TransferFunctionCodes.Square);
            view.UserTableEditButtonVisible = view.TransferFunction == Enum.GetDescription(TransferFunctionCodes.Special);

            if (StartPointRadInvalid)
            {
                view.StartPointRadInvalid = true;
            }
            else
            {
                view.StartPointRadChanged = StartPointRadChanged;
            }

            if (upperRangeValueInvalid)
                view.UpperRangeValueInvalid = upperRangeValueInvalid;
            else
                view.UpperRangeValueChanged = UpperRangeValueChanged;

            if (lowerRangeValueInvalid)
                view.LowerRangeValueInvalid = lowerRangeValueInvalid;
            else
                view.LowerRangeValueChanged = LowerRangeValueChanged;

            view.ProcessingTimeChanged = ProcessingTimeChanged;

            //LCD properties
            view.LcdSettingsEnabled = LcdSupported;
            view.UserRangeEnabled = UserRangeEnabled;

            view.LcdLocalControlChanged = LcdLocalControlChanged;
            view.LcdMeterConfigurationChanged = LcdMeterConfigurationChanged;
            view.LcdDecimalPointChanged = LcdMeterDisplayDecimalPointChanged;
            view.LcdUserRangeUnitChanged = LcdUserRangeUnitChanged;

            view.LcdDisplay1ConfigurationChanged = LcdDisplay1ConfigurationChanged;
            view.LcdDisplay2ConfigurationChanged = LcdDisplay2ConfigurationChanged;

            if (LcdUserRangeShiftInvalid)
            {
                view.LcdUserRangeShiftInvalid = true;
            }
            else
            {
                view.LcdUserRangeShiftChanged = LcdUserRangeShiftChanged;
            }

            if (LcdUserRangeAmplInvalid)
            {
                view.LcdUserRangeAmplInvalid = true;
            }
            else
            {
                view.LcdUserRangeAmplChanged = LcdUserRangeAmplChanged;
            }

            // With default settings selected, the shown values are fixed and locked. The pending
            // baudRate, parity and stopBits fields are not changed here.
            if (portDefaultSettings)
            {
                view.BaudRate = "9600";
                view.Parity = Enum.GetDescription(Hart.Parity.Even);
                view.StopBits = Enum.GetDescription(Hart.StopBits.One);

                view.BaudRateEnabled = false;
                view.ParityEnabled = false;
                view.StopBitsEnabled = false;
            }
            else
            {
                view.BaudRateEnabled = true;
                view.ParityEnabled = true;

                // Stop bits can be chosen only with no parity. Any other parity forces one stop
                // bit on the view, while the stopBits field keeps its last value.
                if (parity == System.IO.Ports.Parity.None)
                {
                    view.StopBitsEnabled = true;
                }
                else
                {
                    view.StopBitsEnabled = false;
                    view.StopBits = Enum.GetDescription(Hart.StopBits.One);
                }
            }

            view.WriteEnabled = Device.State == State.HartMode && DataValid && Device.WriteProtectCode == 0 && ConfigurationWasChanged;
            view.SwitchToModbusEnabled = Device.State == State.HartMode && DataValid;
        }

        /// <summary>
        /// Stops Modbus polling by clearing ContinueRead before the settings view opens, then shows
        /// the HART modem's port values. Parity and stop bits are shown through the enum's ToString
        /// rather than through descriptions, and polling is not resumed here.
        /// </summary>
        public void SettingsActionInvoked()
        {
            modbusPresenter.ContinueRead = false;

            viewLoader.LoadSettingsView();

            view.PortName = Modem.PortName;
            view.PortBaudRate = Modem.BaudRate.ToString();
            view.PortParity = Modem.Parity.ToString();
            view.PortStopBits = Modem.StopBits.ToString();

            modbusPresenter.UpdateView();
        }

        /// <summary>
        /// Queries addresses 0 to 15 with short-frame command 0. Parameters are downloaded only if
        /// the dialog ends with OK.
        /// </summary>
        public void SearchDevice()
        {
            // One short-frame Command0 per polling address 0 to 15. Each transaction gets its own
            // new PC28ModbusDevice to receive the reply, and a description such as "<checking
            // address>: 7".
            IList commands = new ArrayList();
            for (int i = 0; i <= 15; i++)
            {
                PC28ModbusDevice device = new PC28ModbusDevice();
                string description = string.Format("{0}: {1}",
                    HartRes.CheckingAddress, i);
                commands.Add(new HartShortCommandTransaction(Modem, device, new PC28ModbusDevice.Command0(device, (byte)i), description));
            }
            if (viewLoader.OpenSearchDialog(commands, HartRes.ScanByAddressConfigMode) == DialogResult.OK)
            {
                view.ViewConfigTab();
                DownloadParametersFromDevice();
            }
        }

        /// <summary>
        /// Command0 goes first as a short frame because HART long-frame addresses are built from
        /// the identity that command 0 returns. The remaining long-frame commands fill the rest of
        /// Device. The list is built before anything runs, so LcdSupported is decided from
        /// revisions already held in Device.
        /// </summary>
        public void DownloadParametersFromDevice()
        {
            IList commands = new ArrayList();
            commands.Add(new HartShortCommandTransaction(Modem, Device, new PC28ModbusDevice.Command0(Device)));
            commands.Add(new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command2(Device)));
            commands.Add(new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command3(Device)));
            commands.Add(new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command12(Device)));
            commands.Add(new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command13(Device)));
            commands.Add(new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command14(Device)));
            commands.Add(new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command15(Device)));
            commands.Add(new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command16(Device)));
            commands.Add(new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand142(Device)));
            commands.Add(new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand143(Device)));
            commands.Add(new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand144(Device)));
            commands.Add(new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand146(Device)));
            commands.Add(new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand243(Device)));

            if (LcdSupported)
            {
                commands.Add(new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand133(Device)));
                commands.Add(new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand245(Device)));
            }


            // UpdateView runs only when the dialog ends with OK; otherwise the view keeps its
            // previous values.
            if (viewLoader.OpenProgressDialog(commands, HartRes.DownloadParametersFromDevice) == DialogResult.OK)
            {
                UpdateView();
            }
        }

        /// <summary>
        /// Does nothing when no entry differs. The confirmation defaults to No. AsList runs the
        /// iterator at once, so any warnings inside it appear before the progress dialog opens.
        /// </summary>
        public void UploadParametersToDevice()
        {
            if (ConfigurationWasChanged
                && MessageBox.Show(view as IWin32Window, HartRes.YouAreAboutToUploadParameters, HartRes.Confirm, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                IList commands = AsList(BuildCommandListToUploadParameteresToDevice());

                if (viewLoader.OpenProgressDialog(commands, HartRes.UploadParametersToDevice) == DialogResult.OK)
                {
                    UpdateView();
                }
            }
        }

        /// <summary>
        /// Yields one transaction per changed group, in a fixed order. The bus address is moved
        /// first, the re-reads come after the writes, and the LCD writes come last. The warnings
        /// run before any yield, so a Cancel there yields no transactions at all.
        /// </summary>
        private IEnumerable<CommandTransactionLib.CommandTransaction> BuildCommandListToUploadParameteresToDevice()
        {

            // Only hardware revisions 48 and 66 get the extra OK/Cancel warnings about changing
            // the transfer function or the range.
            if (Device.HardwareRevision == 48 || Device.HardwareRevision == 66)
            {
                if (TransferFunctionChanged && MessageBox.Show(HartRes.ChangingTransferFunctionWarn, HartRes.Attention, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                    yield break;
                if (UpperRangeValueChanged || LowerRangeValueChanged)
                {
                    if (MessageBox.Show(HartRes.ChangingRangeWarn, HartRes.Attention,
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.Cancel)
                        yield break;
                }
            }
            // A Modbus probe with the entered port settings and the new bus address is queued
            // before HartCommand145 sets that address.
            if (BusAddressChanged)
            {
                yield return CreateProbeCommand();
                yield return new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand145(Device, busAddress));
            }
            // Whenever the device reports a polling address other than 0, Command6 with address 0
            // is queued. The entered polling address is never sent.
            if (Device.PollingAddress != 0)
                yield return new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command6(Device, 0));
            if (MessageChanged)
                yield return new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command17(Device, message));
            // Tag, descriptor and date travel together in Command18, so a change to any one of
            // them resends all three.
            if (TagChanged || DescriptorChanged || DateChanged)
                yield return new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command18(Device, tag, descriptor, date));
            if (FinalAssemblyNumberChanged)
                yield return new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command19(Device, finalAssemblyNumber));
            if (TransferFunctionChanged)
                yield return new HartLongCommandTransaction(Modem, Device,
                    new HartUniversalCommandDevice.Command47(Device, transferFunction));
            if (StartPointRadChanged)
                yield return new HartLongCommandTransaction(Modem, Device,
                    new PC28ModbusDevice.HartCommand242(Device, StartPointRad));
            if (SensorSerialNumberChanged)
                yield return new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command49(Device, sensorSerialNumber));
            if (DampingChanged)
                yield return new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command34(Device, damping));
            // Command35 carries both range values and unitCode, so editing only one bound still
            // resends both.
            if (UpperRangeValueChanged || LowerRangeValueChanged)
                yield return new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command35(Device, unitCode, upperRangeValue, lowerRangeValue));
            if (UnitCodeChanged)
                yield return new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command44(Device, unitCode));
            if (CommunicationPropertiesWasChanged)
                yield return new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand137(Device, baudRate, parity, stopBits));
            // The extension command is added whenever extra privileges are present, independent of
            // DeviceIdChanged. It is skipped only when GetExtensionCommand returns null.
            if (ExtensionProxy.HasExtraProvileges())
            {
                HartCommand command = ExtensionProxy.GetExtensionCommand("HartUniversalCommandsLib.WpisIdCommand", Device, deviceId);
                if (command != null)
                {
                    yield return new HartLongCommandTransaction(Modem, Device, command);
                }
            }
            // After a serial-number or unit change, Command14 and Command15 are queued again, the
            // same reads used in the download list.
            if (SensorSerialNumberChanged || UnitCodeChanged)
            {
                yield return new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command14(Device));
                yield return new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command15(Device));
            }
            if (UnitCodeChanged)
            {
                yield return new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command1(Device));
            }
            // Sends the device's current AlarmConfiguration unchanged together with the new
            // processing time cut down to a byte.
            if (ProcessingTimeChanged)
            {
                yield return new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand141(Device, Device.AlarmConfiguration, (byte)processingTime));
            }

            // One HartCommand132 carries local control, meter configuration, the display bit set
            // and the decimal point, all taken from the view and the bit field at this moment.
            if (LcdSupported)
            {
                if (LcdLocalControlChanged ||
                    LcdMeterConfigurationChanged ||

                    LcdDisplay1ConfigurationChanged ||
                    LcdDisplay2ConfigurationChanged ||
                    LcdMeterDisplayDecimalPointChanged)
                {
                    yield return new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand132(Device,
                        LcdLocalControl,
                        LcdMeterConfiguration,
                        LcdMeterDisplayVariable,
                        LcdMeterDisplayDecimalPoint));
                }
            }

            // The user unit, shift and amplitude go together in HartCommand244. An unparsable
            // shift or amplitude is sent as NaN.
            if (LcdSupported)
            {
                if (LcdUserRangeUnitChanged ||
                    LcdUserRangeShiftChanged ||
                    LcdUserRangeAmplChanged)
                {
                    yield return new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand244(Device,
                        LcdUserUnit,
                        LcdUserRangeShift,
                        LcdUserRangeAmpl));
                }
            }
        }

        /// <summary>
        /// True at once when the software revision is at least 18 and the hardware revision at
        /// least 74. Otherwise, for an APC2000ALWMDevice, the Revision text is used. "Rev" is
        /// removed, the rest is split at the first '.', and parts that do not parse become 0.
        /// Examples: "Rev18.74" gives [18, 74] and true; "Rev18" gives one part and false;
        /// "Rev18.74.1" gives "74.1", which parses as 0 and yields false.
        /// </summary>
        public bool LcdSupported
        {
            get
            {
                if (Device.SoftwareRevision >= 18 && Device.HardwareRevision >= 74)
                    return true;

                var a2000 = Device as APC2000ALWMDevice;
                if (a2000 == null)
                    return false;

                var revision = a2000.Revision.Replace("Rev", "").Split(new char[] {'.'}, 2, StringSplitOptions.RemoveEmptyEntries)
                    .Select(s =>
                    {
                        int value;
                        return int.TryParse(s, out value) ? value : 0;
                    })
                    .ToArray();

                return revision.Length == 2 && revision[0] >= 18 && revision[1] >= 74;
            }
        }

        /// <summary>
        /// False for software revisions below 18 and for hardware revisions 58 and 74; the result
        /// enables the current display.
        /// </summary>
        public bool CurrentSupported
        {
            get { return Device.SoftwareRevision >= 18 
                      && Device.HardwareRevision != 58
                      && Device.HardwareRevision != 74; }
        }

        /// <summary>
        /// Returns true in every case.
        /// </summary>
        public bool UserRangeEnabled
        {
            get { return true; }
        }

        /// <summary>
        /// False only when the software revision is at least 18 and the hardware revision is
        /// exactly 74.
        /// </summary>
        public bool ProcessingTimeEnabled
        {
            get { return Device.SoftwareRevision < 18 || Device.HardwareRevision != 74; }
        }

        /// <summary>
        /// Each of these private properties parses the view's current text when read; they supply
        /// the values for HartCommand132.
        /// </summary>
        private LcdLocalControl LcdLocalControl
        {
            get
            {
                return (LcdLocalControl)Enum.Parse(typeof(LcdLocalControl), view.LcdLocalControl);
            }
        }

        private LcdMeterConfiguration LcdMeterConfiguration
        {
            get
            {
                return (LcdMeterConfiguration)Enum.Parse(typeof(LcdMeterConfiguration), view.LcdMeterConfiguration);
            }
        }

        private LcdMeterDisplayDecimalPoint LcdMeterDisplayDecimalPoint
        {
            get
            {
                return (LcdMeterDisplayDecimalPoint)Enum.Parse(typeof(LcdMeterDisplayDecimalPoint), view.LcdDecimalPoint);
            }
        }

        private string LcdUserUnit
        {
            get { return view.LcdUserRangeUnit; }
        }

        /// <summary>
        /// Returns NaN instead of failing when the text does not parse. This value goes into
        /// HartCommand244, and StartPointRad's value goes into HartCommand242.
        /// </summary>
        private float LcdUserRangeShift
        {
            get
            {
                float result;
                if (!float.TryParse(view.LcdUserRangeShift, out result))
                    return float.NaN;
                return result;
            }
        }

        private float LcdUserRangeAmpl
        {
            get
            {
                float result;
                if (!float.TryParse(view.LcdUserRangeAmpl, out result))
                    return float.NaN;
                return result;
            }
        }

        private float StartPointRad
        {
            get
            {
                float result;
                if (!float.TryParse(view.StartPointRad, out result))
                    return float.NaN;
                return result;
            }
        }
        #region Test
        /// <summary>
        /// Reads Command3 and then Command2 and shows the variables, percent of range, current and
        /// status. The dialog result is not checked, so the view shows whatever Device holds
        /// afterwards.
        /// </summary>
        public void ReadPV()
        {
            IList commands = new ArrayList();
            commands.Add(new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command3(Device)));
            commands.Add(new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command2(Device)));
            viewLoader.OpenProgressDialog(commands, HartRes.CommandExecution);
            view.PVUnit = Enum.GetDescription(Device.PVUnitsCode);
            view.PV = Device.PrimaryVariable.ToString("0.000");
            view.SVUnit = Enum.GetDescription(Device.SVUnitsCode);
            view.SV = Device.SecondVariable.ToString("0.000");
            view.TVUnit = Enum.GetDescription(Device.TVUnitsCode);
            view.TV = Device.ThirdVariable.ToString("0.000");
            view.FVUnit = Enum.GetDescription(Device.FVUnitsCode);
            view.FV = Device.FourthVariable.ToString("0.000");
            view.PercentOfRange = Device.PercentOfRange.ToString("0.000");
            view.Current = Device.Current.ToString("0.000");
            FieldDeviceStatusFlags deviceStatus = Device.FieldDeviceStatus.Value & ~FieldDeviceStatusFlags.ConfigurationChanged;
            view.DeviceStatus = new FieldDeviceStatus((byte)deviceStatus).ToString();
        }

        /// <summary>
        /// The user table presenter receives a callback that runs its transactions through the same
        /// progress dialog. The form is disposed when ShowDialog returns.
        /// </summary>
        public void OpenUserLinTable()
        {
            using (var dlg = new UserLinTable.UserTableEditorForm())
            {
                new UserLinTable.Presenter(dlg,
                    (transactions) => viewLoader.OpenProgressDialog(transactions, HartRes.CommandExecution));
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// After Command42 only the status is refreshed, with the ConfigurationChanged flag masked
        /// out as in UpdateView.
        /// </summary>
        public void PerformMasterReset()
        {
            if (MessageBox.Show(view as IWin32Window, HartRes.YouAreAboutToPerformResetDevice, HartRes.Confirm,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                IList commands = new ArrayList();
                commands.Add(new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command42(Device)));
                viewLoader.OpenProgressDialog(commands, HartRes.CommandExecution);
                FieldDeviceStatusFlags deviceStatus = Device.FieldDeviceStatus.Value & ~FieldDeviceStatusFlags.ConfigurationChanged;
                view.DeviceStatus = new FieldDeviceStatus((byte)deviceStatus).ToString();
            }
        }

        /// <summary>
        /// Command43 is followed by Command3, so the process variables are re-read before being
        /// shown.
        /// </summary>
        public void SetPVZero()
        {
            if (MessageBox.Show(view as IWin32Window, HartRes.YouAreAboutToPerformResetPVZero, HartRes.Confirm,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                IList commands = new ArrayList();
                commands.Add(new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command43(Device)));
                commands.Add(new HartLongCommandTransaction(Modem, Device, new HartUniversalCommandDevice.Command3(Device)));
                viewLoader.OpenProgressDialog(commands, HartRes.CommandExecution);
                view.PVUnit = Enum.GetDescription(Device.PVUnitsCode);
                view.PV = Device.PrimaryVariable.ToString("0.000");
                view.SVUnit = Enum.GetDescription(Device.SVUnitsCode);
                view.SV = Device.SecondVariable.ToString("0.000");
                view.TVUnit = Enum.GetDescription(Device.TVUnitsCode);
                view.TV = Device.ThirdVariable.ToString("0.000");
                view.FVUnit = Enum.GetDescription(Device.FVUnitsCode);
                view.FV = Device.FourthVariable.ToString("0.000");
                view.Current = Device.Current.ToString("0.000");
                FieldDeviceStatusFlags deviceStatus = Device.FieldDeviceStatus.Value & ~FieldDeviceStatusFlags.ConfigurationChanged;
                view.DeviceStatus = new FieldDeviceStatus((byte)deviceStatus).ToString();
            }
        }

        /// <summary>
        /// There are three paths. A device that is not write protected and has changes asks
        /// Yes/No/Cancel: Yes uploads first, No switches without writing, Cancel aborts. Otherwise,
        /// pending changes only produce an OK/Cancel notice that they will be lost. HartCommand134
        /// is always queued last.
        /// </summary>
        public void SwitchToModbus()
        {
            IList commands = new ArrayList();

            if (Device.WriteProtectCode == 0 && ConfigurationWasChanged)
            {
                DialogResult result;
                result = MessageBox.Show(view as IWin32Window, HartRes.DoYouWantToWriteAllParametersBeforeSwitching, HartRes.Confirm, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Cancel)
                    return;
                if (result == DialogResult.Yes)
                {
                    // The upload list replaces the empty list, so HartCommand134 runs after all
                    // the writes in the same progress dialog.
                    commands = AsList(BuildCommandListToUploadParameteresToDevice());
                }
            }
            else
            {
                if (ConfigurationWasChanged &&
                    MessageBox.Show(view as IWin32Window, HartRes.SaveChangesOfParametersNotPossibleBecauseDeviceIsWriteProtected,
                    HartRes.Confirm, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                    return;
            }

            commands.Add(new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand134(Device)));

            // The modem is swapped only when the dialog ends with OK and the device then reports
            // ModbusMode. The entry is a value that is read, changed and written back, so the
            // assignment into DevicesWithModems is required.
            if (viewLoader.OpenProgressDialog(commands, HartRes.CommandExecution) == DialogResult.OK && Device.State == State.ModbusMode)
            {
                var deviceWithModem = Globals.DevicesWithModems[Globals.SelectedDeviceIndex];
                if (deviceWithModem.Modem is HartModem)
                {
                    var newModem = new ModbusModem(Globals.ModemAccessEvent)
                    {
                        PortName = deviceWithModem.Modem.PortName,
                    };
                    deviceWithModem.Modem = newModem;
                    Globals.DevicesWithModems[Globals.SelectedDeviceIndex] = deviceWithModem;
                }
                // The Modbus modem takes the device's baud rate, parity and stop bits, and these
                // are saved to the settings so the next start uses them.
                ModbusModem.BaudRate = Device.BaudRate;
                ModbusModem.Parity = Device.Parity;
                ModbusModem.StopBits = Device.StopBits;
                Properties.Settings.Default.BaudRate = ModbusModem.BaudRate;
                Properties.Settings.Default.Parity = ModbusModem.Parity;
                Properties.Settings.Default.StopBits = ModbusModem.StopBits;
                Properties.Settings.Default.Save();
                UpdateView();
                view.ViewModbusTab();
                // Polling resumes only in the completion callback, after the product name and
                // model have been read.
                modbusPresenter.ReadProductNameAndModel(() =>
                {
                    modbusPresenter.ContinueRead = true;
                });
            }
        }

        /// <summary>
        /// Builds a throwaway Modbus modem on the Modbus port with the entered baud rate, parity
        /// and stop bits, plus a new device object. It probes the entered bus address without
        /// touching Globals.ModbusModem. The description shows the baud rate followed by the parity
        /// and stop-bit descriptions.
        /// </summary>
        private CommandTransactionLib.CommandTransaction CreateProbeCommand()
        {
            var probeModbusDevice = new PC28ModbusDevice();
            var probeModbusModem = new ModbusModem(Globals.ModemAccessEvent)
            {
                PortName = Globals.ModbusModem.PortName,
                BaudRate = baudRate,
                Parity = parity,
                StopBits = stopBits
            };
            string description = string.Format("Modbus: {0}/{1}/{2}",
                probeModbusModem.BaudRate, Enum.GetDescription((Hart.Parity) (byte)parity), Enum.GetDescription((Hart.StopBits) (byte)stopBits));
            return new ModbusCommandTransaction(probeModbusModem, probeModbusDevice,
                new ModbusCommandsLib.Commands.ProbeModbusCommand0(probeModbusDevice, busAddress),
                description);
        }

        internal void DeviceCalibration()
        {
            viewLoader.OpenCalibrationDialog(HartRes.Calibration);
        }

        internal void DeviceDacCalibration()
        {
            viewLoader.OpenDacCalibrationDialog(HartRes.DacCalibration);
        }

        public void EnterFixedCurrentMode()
        {
            viewLoader.OpenFixedCurrentModeDialog();
        }

        /// <summary>
        /// HartCommand138 carries the undo type chosen by the last Restore* setter that received
        /// true. The view is refreshed after the dialog whatever its result.
        /// </summary>
        public void RestoreFactorySettings()
        {
            if (MessageBox.Show(view as IWin32Window, HartRes.YouAreAboutToResetoreTheFactorySettings, HartRes.Confirm,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                IList commands = new ArrayList();
                commands.Add(new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand138(Device, undoType)));
                viewLoader.OpenProgressDialog(commands, HartRes.CommandExecution);
                UpdateView();
            }
        }

        /// <summary>
        /// The presenter object wires itself to the dialog and is not used afterwards.
        /// HartCommand247 sends the security code together with the pending writeProtectCode.
        /// UpdateView runs even when the dialog is cancelled.
        /// </summary>
        internal void SetWriteProtected()
        {
            using EnterSecurityCodeDlg dlg = new EnterSecurityCodeDlg();
            EnterSecurityCodePresenter enterSecurityCodePresenter = new EnterSecurityCodePresenter(dlg);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                CustomerSecurityCode securityCode = new CustomerSecurityCode(dlg.CustomerSecurityCode);
                // The code bytes pass through SwapBytes and are then read by BitConverter.ToUInt32
                // from offset 0, which takes the first four bytes in the machine's byte order.
                uint securityCodeValue = BitConverter.ToUInt32(securityCode.Code.SwapBytes(), 0);
                HartLongCommandTransaction command = new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand247(Device, securityCodeValue, writeProtectCode));
                viewLoader.OpenProgressDialog(new HartLongCommandTransaction[] { command }, HartRes.CommandExecution);
            }
            UpdateView();
        }

        /// <summary>
        /// Both the old and the new code are converted the same way as in SetWriteProtected, and
        /// then sent together in HartCommand246.
        /// </summary>
        internal void ChangeCustomerSecurityCode()
        {
            using ChangeSecurityCodeDlg dlg = new ChangeSecurityCodeDlg();
            ChangeSecurityCodePresenter changeSecurityCodePresenter = new ChangeSecurityCodePresenter(dlg);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                byte[] oldSecurityCode = new CustomerSecurityCode(dlg.OldSecurityCode).Code;
                byte[] newSecurityCode = new CustomerSecurityCode(dlg.NewSecurityCode).Code;

                uint oldSecurityCodeValue = BitConverter.ToUInt32(oldSecurityCode.SwapBytes(), 0);
                uint newSecurityCodeValue = BitConverter.ToUInt32(newSecurityCode.SwapBytes(), 0);
                HartLongCommandTransaction command = new HartLongCommandTransaction(Modem, Device, new PC28ModbusDevice.HartCommand246(Device, oldSecurityCodeValue, newSecurityCodeValue));
                viewLoader.OpenProgressDialog(new HartLongCommandTransaction[] { command }, HartRes.CommandExecution);
            }
        }

        /// <summary>
        /// Prepares the search dialog. It sets up the baud rate and parity lists, restores the
        /// checked entries from the settings and lists every known PC28ModbusDevice with its
        /// modem's port settings. The StartSearch handler is removed in the finally block, even
        /// when showing the dialog throws.
        /// </summary>
        internal void NewSearchDevice()
        {
            MessageBox.Show(view as IWin32Window, HartRes.MakeSureThatYouHaveConnectedOnlyOneTransmitter,
                            HartRes.Confirm, MessageBoxButtons.OK, MessageBoxIcon.Information);
            using (var dlg = new NewSearchDialog())
            {
                try
                {
                    string[] allBaudRates = new[]{"600", "1200", "2400", "4800", "9600", "19200", "28800", "38400", "57600", "115200" };
                    string[] allParities = new[]
                    {
                        Enum.GetDescription(Hart.Parity.None),
                        Enum.GetDescription(Hart.Parity.Odd),
                        Enum.GetDescription(Hart.Parity.Even)
                    };
                    var presenter = new NewSearchPresenter(dlg);
                    presenter.OwnerView = view;
                    dlg.Presenter = presenter;
                    dlg.Text = HartRes.SearchDevice;
                    dlg.BaudRates = allBaudRates;
                    dlg.Parities = allParities;
                    dlg.CheckedBaudRates = GetCollection(Properties.Settings.Default.CheckedBaudRate, allBaudRates);
                    dlg.CheckedParities = GetCollection(Properties.Settings.Default.CheckedParities, allParities);
                    dlg.StartSearch += DialogOnStartSearch;
                    foreach (DeviceWithModem deviceWithModem in Globals.DevicesWithModems)
                    {
                        PC28ModbusDevice device = deviceWithModem.Device as PC28ModbusDevice;
                        if (device == null)
                            continue;

                        CommandTransactionLib.IModem modem = deviceWithModem.Modem;
                        // Example: a modem at 9600 baud with Even parity and one stop bit gives "
                        // - 9600/E/1". The middle part is the first letter of the parity enum
                        // name, and the stop bits are shown as their numeric value.
                        string portSettings = string.Format(" - {0}/{1}/{2}", modem.BaudRate, modem.Parity.ToString().Substring(0, 1), (int)modem.StopBits);
                        dlg.AddDevice(device + portSettings);
                    }
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // After a successful search, a device in configuration mode (HartMode)
                        // goes to the configuration tab. Any other device goes to the Modbus tab and its port
                        // settings are saved.
                        if (Device.State == State.HartMode)
                        {
                            view.ViewConfigTab();
                            DownloadParametersFromDevice();
                        }
                        else
                        {
                            view.ViewModbusTab();
                            modbusPresenter.ContinueRead = true;
                            Properties.Settings.Default.BaudRate = ModbusModem.BaudRate;
                            Properties.Settings.Default.Parity = ModbusModem.Parity;
                            Properties.Settings.Default.StopBits = ModbusModem.StopBits;
                        }
                        // The checked baud rates and parities are saved only after a successful
                        // search, so a cancelled search leaves the stored choices unchanged.
                        Properties.Settings.Default.CheckedBaudRate = SetCollection(dlg.CheckedBaudRates);
                        Properties.Settings.Default.CheckedParities = SetCollection(dlg.CheckedParities);
                        Properties.Settings.Default.Save();
                        UpdateView();
                        modbusPresenter.UpdateView();
                    }
                }
                finally
                {
                    dlg.StartSearch -= DialogOnStartSearch;
                }
            }
        }

        /// <summary>
        /// A null stored collection means nothing was saved yet, so every option is returned as
        /// checked.
        /// </summary>
        private string[] GetCollection(StringCollection collection, string[] defaultCollection)
        {
            if (collection == null)
                return defaultCollection;

            string[] result = new string[collection.Count];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = collection[i];
            }

            return result;
        }

        /// <summary>
        /// Copies the checked strings into a new StringCollection for the application settings.
        /// </summary>
        private StringCollection SetCollection(IEnumerable<string> values)
        {
            StringCollection collection = new StringCollection();
            foreach (string val in values)
            {
                collection.Add(val.ToString(CultureInfo.InvariantCulture));
            }

            return collection;
        }

        /// <summary>
        /// Builds the list the search presenter runs. First come two Modbus probes at the current
        /// Modbus modem settings and one HART short Command0 at address 0. Then each checked baud
        /// rate and parity pair gets both Modbus probes on its own modem.
        /// </summary>
        private void DialogOnStartSearch(object sender, EventArgs eventArgs)
        {
            // The sender is the dialog itself; this local hides the presenter's view field within
            // this handler.
            var view = sender as NewSearchDialog;
            ISearchPresenter presenter = view.Presenter;
            int[] baudRates = GetValues(view.CheckedBaudRates);
            Hart.Parity[] parities = GetParities(view.CheckedParities);
            IList commands = new ArrayList();
            
            byte MODBUS_ADDRESS = 0x01;
            var device = new APC2000ALWMDevice(MODBUS_ADDRESS); 
            commands.Add(new ModbusCommandTransaction(Globals.ModbusModem, device, new APC2000ALWMDevice.ModbusCommand105(device, MODBUS_ADDRESS),
                string.Format("Modbus: {0}/{1}/{2}",
                Globals.ModbusModem.BaudRate,
                Enum.GetDescription((Hart.Parity) (byte)Globals.ModbusModem.Parity),
                Enum.GetDescription((Hart.StopBits) (byte)Globals.ModbusModem.StopBits))));
            var modbusDevice = new PC28ModbusDevice();
            commands.Add(new ModbusCommandTransaction(Globals.ModbusModem, modbusDevice,
                new PC28ModbusDevice.ModbusCommand0(modbusDevice, 0, 31),
				string.Format("Modbus: {0}/{1}/{2}",
                Globals.ModbusModem.BaudRate,
                Enum.GetDescription((Hart.Parity) (byte)Globals.ModbusModem.Parity),
                Enum.GetDescription((Hart.StopBits) (byte)Globals.ModbusModem.StopBits))));
            PC28ModbusDevice hartDevice = new PC28ModbusDevice();
            commands.Add(
                new HartShortCommandTransaction(Globals.HartModem, hartDevice,
                    new PC28ModbusDevice.Command0(hartDevice, 0),
                    string.Format("{3}: {0}/{1}/{2}", Globals.HartModem.BaudRate, Enum.GetDescription((Hart.Parity) (byte)Globals.HartModem.Parity),
                        Enum.GetDescription((Hart.StopBits) (byte)Globals.HartModem.StopBits), HartRes.Config))
                        );
            for (int i = 0; i < baudRates.Length; i++)
            {
                for (int j = 0; j < parities.Length; j++)
                {
                    int baud = baudRates[i];
                    Hart.Parity pr = parities[j];
                    // Stop bits are not offered in the dialog: no parity implies two stop bits,
                    // and any parity implies one.
                    System.IO.Ports.StopBits stopBit = pr == Hart.Parity.None ? System.IO.Ports.StopBits.Two : System.IO.Ports.StopBits.One;
                    // Skips the combination already probed first. Example: with 9600 and 19200
                    // checked, Even and None checked, and the current modem at 9600/Even/One, the
                    // combinations 9600/None/Two, 19200/Even/One and 19200/None/Two remain. That
                    // adds six transactions to the first three, nine in total.
                    if (baud == Globals.ModbusModem.BaudRate
                        && (byte)pr == (byte)Globals.ModbusModem.Parity
                        && stopBit == Globals.ModbusModem.StopBits)
                        continue;

                    // Every combination gets a new modem on the same port, so the global Modbus
                    // modem keeps its settings while the search runs.
                    CommandTransactionLib.IModem newModem = new ModbusModem(Globals.ModemAccessEvent);
                    newModem.PortName = Globals.ModbusModem.PortName;
                    newModem.BaudRate = baud;
                    newModem.Parity = (System.IO.Ports.Parity) pr;
                    newModem.StopBits = stopBit;
                    device = new APC2000ALWMDevice(MODBUS_ADDRESS);
                    commands.Add(new ModbusCommandTransaction(newModem, device, new APC2000ALWMDevice.ModbusCommand105(device, MODBUS_ADDRESS),
                        string.Format("Modbus: {0}/{1}/{2}", 
                        newModem.BaudRate,
                        Enum.GetDescription((Hart.Parity)(byte)newModem.Parity),
                        Enum.GetDescription((Hart.StopBits)(byte)newModem.StopBits))));
                    modbusDevice = new PC28ModbusDevice();
                    commands.Add(new ModbusCommandTransaction(newModem, modbusDevice,
                        new PC28ModbusDevice.ModbusCommand0(modbusDevice, 0, 31),
						string.Format("Modbus: {0}/{1}/{2}", 
                        newModem.BaudRate,
                        Enum.GetDescription((Hart.Parity) (byte)newModem.Parity),
                        Enum.GetDescription((Hart.StopBits) (byte)newModem.StopBits))));
                }
            }
            presenter.Search(commands);
        }
        #endregion

        /// <summary>
        /// The strings come from the dialog's numeric list; int.Parse throws on any entry that is
        /// not an integer.
        /// </summary>
        private int[] GetValues(string[] strings)
        {
            int[] values = new int[strings.Length];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = int.Parse(strings[i]);
            }

            return values;
        }

        /// <summary>
        /// Converts the checked parity texts back into Hart.Parity values with ConvertersLib's
        /// Enum.Parse.
        /// </summary>
        private Hart.Parity[] GetParities(string[] strings)
        {
            Hart.Parity[] values = new Hart.Parity[strings.Length];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = (Hart.Parity)Enum.Parse(typeof(Hart.Parity), strings[i]);
            }

            return values;
        }

        /// <summary>
        /// Enumerates the sequence fully into an ArrayList. For the upload iterator, this is the
        /// point at which its warning message boxes appear.
        /// </summary>
        private IList AsList(IEnumerable enumarable)
        {
            ArrayList list = new ArrayList();
            foreach (var item in enumarable)
            {
                list.Add(item);
            }
            return list;
        }
    }
}
