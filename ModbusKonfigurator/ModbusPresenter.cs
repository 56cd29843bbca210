/*
 * Shows a Modbus-mode pressure device in a Windows Forms view. It reads 36 holding registers,
 * decodes them into typed values and writes them into a fixed 23-row grid. It also runs device
 * search, one-shot and continuous reading, device actions and the switch to HART mode. The current
 * device and modem are re-read from Globals on every access, so replacing Globals.Device changes
 * what the next read or display uses. Results can arrive off the UI thread and come back through
 * UpdateView and UpdateStatus, which marshal onto it. SetupViewGrid must create the rows before
 * any SetValue by row index, and HartPresenter must be set before a search or a switch to HART.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using CommandTransactionLib;
using ConvertersLib;
using HartUniversalCommandsLib;
using ModbusCommandsLib;
using ModbusCommandsLib.Commands;
using ModbusKonfigurator.Hart;
using ModbusKonfigurator.Modbus;
using ModbusKonfigurator.Properties;
using Progress;

namespace ModbusKonfigurator
{
    /// <summary>
    /// Links one IModbusView to the global Modbus device and modem, and hands HART-mode work to the
    /// HartPresenter assigned through its setter.
    /// </summary>
    public class ModbusPresenter
    {
        private IModbusView view;
        private ViewLoader viewLoader;
        private HartPresenter hartPresenter;
        /// <summary>
        /// Polls the device in the background; it is created with UpdateView and UpdateStatus as
        /// its callbacks and is started and stopped only through ContinueRead.
        /// </summary>
        private ModbusContinueRead continuousReader;
        /// <summary>
        /// Counts consecutive UpdateView calls that found no complete data buffer; a good read
        /// resets it to zero.
        /// </summary>
        private int _updateViewErrCounter;
        /// <summary>
        /// Backing flag for ContinueRead; UpdateView also uses it to disable the one-shot Read
        /// button while polling runs.
        /// </summary>
        private bool continuousRead;
        /// <summary>
        /// Popup opened from the view's popup flag; null while no popup is open, which is what
        /// stops UpdateView from pushing values into it.
        /// </summary>
        private Modbus.IPopupView _popupView;
        /// <summary>
        /// Address labels for the 23 grid rows, in row order; each entry is exactly twice the
        /// matching entry of _oldAddressValues, e.g. 0x0011 becomes 0x0022 and 0x0023 becomes
        /// 0x0046.
        /// </summary>
        private readonly string[] _newAddressValues = new string[]
        {
            "0x0000",
            "0x0004",
            "0x0008",
            "0x000C",
            "0x0010",
            "0x0014",
            "0x0018",
            "0x001C",
            "0x0020",
            "0x0022",
            "0x0024",
            "0x0026",
            "0x0028",
            "0x002A",
            "0x002C",
            "0x002E",
            "0x0030",
            "0x0034",
            "0x0038",
            "0x003C",
            "0x003E",
            "0x0040",
            "0x0046"
        };
        /// <summary>
        /// Address labels for the 23 grid rows; they match, one for one, the addresses
        /// SetupViewGrid writes into the rows.
        /// </summary>
        private readonly string[] _oldAddressValues = new string[]
        {
            "0x0000",
            "0x0002",
            "0x0004",
            "0x0006",
            "0x0008",
            "0x000A",
            "0x000C",
            "0x000E",
            "0x0010",
            "0x0011",
            "0x0012",
            "0x0013",
            "0x0014",
            "0x0015",
            "0x0016",
            "0x0017",
            "0x0018",
            "0x001A",
            "0x001C",
            "0x001E",
            "0x001F",
            "0x0020",
            "0x0023"
        };

        /// <summary>
        /// Four fixed decimals, so 12.3 shows as "12.3000"; the separator follows the current
        /// culture because ToString is called without a provider.
        /// </summary>
        private static readonly string FloatDisplayFormat = "0.0000";
        private static readonly string FloatDisplayFormatShort = "0.00";

        /// <summary>
        /// Wiring order matters: the reader needs the two callbacks, and the modem takes the saved
        /// port settings before the grid is built. SetupViewGrid must run here so that rows exist
        /// for every later SetValue by index.
        /// </summary>
        public ModbusPresenter(IModbusView view, ViewLoader viewLoader)
        {
            this.view = view;
            this.viewLoader = viewLoader;
            this.view.PopupViewChanged += this.ViewOnPopupViewChanged;
            // Each of the four action buttons maps to one APC2000ALWMDevice action; all of them go
            // through the same send-and-report path.
            this.view.ZeroingButtonClicked += (o, e) => this.View_ActionButtonClicked(APC2000ALWMDevice.Actions.ZeroingPressure);
            this.view.SetWpButtonClicked += (o, e) => this.View_ActionButtonClicked(APC2000ALWMDevice.Actions.SetWriteProtection);
            this.view.RemoveWpButtonClicked += (o, e) => this.View_ActionButtonClicked(APC2000ALWMDevice.Actions.RemoveWriteProtection);
            this.view.HotResetButtonClicked += (o, e) => this.View_ActionButtonClicked(APC2000ALWMDevice.Actions.HotReset);
            this.continuousReader = new ModbusContinueRead(this.view, this.UpdateView, this.UpdateStatus);
            Modem.PortName = Settings.Default.PortName;
            Modem.BaudRate = Settings.Default.BaudRate;
            Modem.Parity = Settings.Default.Parity;
            Modem.StopBits = Settings.Default.StopBits;
            this.SetupViewGrid();
        }

        /// <summary>
        /// Sends one action command (ModbusCommand104, with the action's enum value as its byte) to
        /// an APC2000ALWMDevice and reports the outcome in a message box. For any other device type
        /// the click does nothing.
        /// </summary>
        private void View_ActionButtonClicked(APC2000ALWMDevice.Actions action)
        {
            if (Device is APC2000ALWMDevice signalprocessor)
            {
                string description = action.GetDescription();
                var cmd = new APC2000ALWMDevice.ModbusCommand104(signalprocessor, (byte)action);
                ModbusCommandTransaction commandTransaction = new ModbusCommandTransaction(Modem, Device, cmd);
                CommandExecutePresenter commandExecutePresenter = new CommandExecutePresenter(new ProgressEmptyView(view), new ModbusCommandTransaction[1]
                {
                commandTransaction
                });
                // The continuation can run off the UI thread, so the result goes through
                // DisplayMessageBoxSync. A completed task shows the transaction status; a faulted
                // or cancelled one shows a fixed error text under the action's description.
                commandExecutePresenter.Execute().ContinueWith(t =>
                {
                    if (t.Status == TaskStatus.RanToCompletion)
                        this.DisplayMessageBoxSync(commandTransaction.Status.ToString(), description, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else
                        this.DisplayMessageBoxSync("Błąd", description, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                });
            }
        }

        /// <summary>
        /// The view is an IMainView: it owns the message box, and a call from another thread goes
        /// through its Invoke.
        /// </summary>
        private void DisplayMessageBoxSync(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The box is owned by the view, so it stays in front of the main window; from another
            // thread the call blocks until the UI thread has shown and closed it.
            if (view.InvokeRequired)
                view.Invoke((Action)(() => { MessageBox.Show(view, message, caption, buttons, icon); }));
            else
                MessageBox.Show(view, message, caption, buttons, icon);
        }

        /// <summary>
        /// Follows the view's popup flag: setting it opens a new popup through the ViewLoader and
        /// listens for its closing; clearing it closes any open popup.
        /// </summary>
        private void ViewOnPopupViewChanged(object sender, EventArgs eventArgs)
        {
            if (view.PopupViewVisible)
            {
                _popupView = viewLoader.OpenPopupView();
                _popupView.FormClosed += PopupViewOnFormClosed;
            }
            else
            {
                _popupView?.Close();
            }
        }

        /// <summary>
        /// Handles the user closing the popup window directly. It unhooks the handler, clears the
        /// view's flag so the toggle matches, and drops the reference so UpdateView stops writing
        /// to a closed form.
        /// </summary>
        private void PopupViewOnFormClosed(object sender, FormClosedEventArgs formClosedEventArgs)
        {
            _popupView.FormClosed -= PopupViewOnFormClosed;
            view.PopupViewVisible = false;
            _popupView = null;
        }

        /// <summary>
        /// Write-only; SearchDevice and SwitchToHart call into this presenter without a null check,
        /// so it has to be set first.
        /// </summary>
        public HartPresenter HartPresenter
        {
            set
            {
                hartPresenter = value;
            }
        }

        /// <summary>
        /// Picks which address list labels the grid. Only an APC2000ALWMDevice whose Revision, from
        /// index 3 on, parses as a number below 18 gets _newAddressValues: parsed 17 gives the new
        /// list, 18 gives the old one. Any other device, an empty revision or unparsable text gives
        /// _oldAddressValues.
        /// </summary>
        private void SetupAddresses()
        {
            APC2000ALWMDevice device = Device as APC2000ALWMDevice;
            if (device != null
                && !string.IsNullOrEmpty(device.Revision)
                && double.TryParse(device.Revision.Substring(3), NumberStyles.Float,
                    CultureInfo.InvariantCulture, out var minorRev) && (minorRev < 18))
            {
                view.SetupAddresses(_newAddressValues);
            }
            else
            {
                view.SetupAddresses(_oldAddressValues);
            }
        }

        /// <summary>
        /// Builds the 23 rows once, in register order: eight floats at 0x0000 to 0x000E, eight
        /// 16-bit rows at 0x0010 to 0x0017, then limits, damping, delay, address, identity and
        /// status. Row index n here is row index n in UpdateView's SetValue calls. Row 15 (0x0017)
        /// stays blank and UpdateView never fills it.
        /// </summary>
        private void SetupViewGrid()
        {
            this.view.AddGridRow("0x0000", ModbusRes.PercentOfRange, string.Empty, ModbusRes.Float, "%", ModbusRes.PercentOfRange);
            this.view.AddGridRow("0x0002", ModbusRes.PressureOfSensor1, string.Empty, ModbusRes.Float, "?", ModbusRes.PressureMeasured);
            this.view.AddGridRow("0x0004", ModbusRes.PressureOfSensor2, string.Empty, ModbusRes.Float, "?");
            this.view.AddGridRow("0x0006", ModbusRes.TemperatureOfSensor1, string.Empty, ModbusRes.Float, "°C", ModbusRes.HeadTemperature);
            this.view.AddGridRow("0x0008", ModbusRes.ProcessorTemperature, string.Empty, ModbusRes.Float, "°C", ModbusRes.ElectronicTemperature);
            this.view.AddGridRow("0x000A", ModbusRes.TemperatureOfSensor2, string.Empty, ModbusRes.Float, "°C");
            this.view.AddGridRow("0x000C", ModbusRes.UserSpecific, string.Empty, ModbusRes.Float, string.Empty, ModbusRes.UserScaledValue);
            // Decided once, from the device known at construction time; UpdateView later relabels
            // row 7 through SetValueName when the device is an APC2000ALWMDevice.
            if (Device is APC2000ALWMDevice)
                this.view.AddGridRow("0x000E", ModbusRes.CurrentValue, string.Empty, ModbusRes.Float, "mA", ModbusRes.VairtualValue);
            else
                this.view.AddGridRow("0x000E", string.Empty, string.Empty, string.Empty, string.Empty);
            this.view.AddGridRow("0x0010", ModbusRes.PercentOfRange, string.Empty, ModbusRes.Signed16bitInt, "1/100 %", ModbusRes.PercentOfRange);
            this.view.AddGridRow("0x0011", ModbusRes.PressureOfSensor1, string.Empty, ModbusRes.Signed16bitInt, "?", ModbusRes.PressureMeasured);
            this.view.AddGridRow("0x0012", ModbusRes.PressureOfSensor2, string.Empty, ModbusRes.Signed16bitInt, "?");
            this.view.AddGridRow("0x0013", ModbusRes.TemperatureOfSensor1, string.Empty, ModbusRes.Signed16bitInt, "1/100 °C", ModbusRes.HeadTemperature);
            this.view.AddGridRow("0x0014", ModbusRes.ProcessorTemperature, string.Empty, ModbusRes.Signed16bitInt, "1/100 °C", ModbusRes.ElectronicTemperature);
            this.view.AddGridRow("0x0015", ModbusRes.TemperatureOfSensor2, string.Empty, ModbusRes.Signed16bitInt, "1/100 °C");
            this.view.AddGridRow("0x0016", ModbusRes.Unit, string.Empty, ModbusRes.Unsigned16bitInt, string.Empty);
            this.view.AddGridRow("0x0017", string.Empty, string.Empty, string.Empty, string.Empty);
            this.view.AddGridRow("0x0018", ModbusRes.UpperSensorLimit, string.Empty, ModbusRes.Float, "?");
            this.view.AddGridRow("0x001A", ModbusRes.LowerSensorLimit, string.Empty, ModbusRes.Float, "?");
            this.view.AddGridRow("0x001C", ModbusRes.DampingValue, string.Empty, ModbusRes.Float, "s");
            this.view.AddGridRow("0x001E", ModbusRes.ResponseDelayValue, string.Empty, ModbusRes.Unsigned16bitInt, "ms");
            this.view.AddGridRow("0x001F", ModbusRes.ModbusAddress, string.Empty, ModbusRes.Unsigned16bitInt, string.Empty);
            this.view.AddGridRow("0x0020", ModbusRes.IdentityRegister, string.Empty, ModbusRes.Unsigned48bitHex, string.Empty);
            this.view.AddGridRow("0x0023", ModbusRes.StatusRegister, string.Empty, ModbusRes.Unsigned16bitInt, string.Empty);
        }

        /// <summary>
        /// Null when Globals.Device is not a PC28ModbusDevice; re-read on each access, so a swap
        /// made by ReadProductNameAndModel is seen at once.
        /// </summary>
        public PC28ModbusDevice Device => Globals.Device as PC28ModbusDevice;

        public IModem Modem => Globals.ModbusModem;

        /// <summary>
        /// Decodes the latest register buffer into the grid and popup, then refreshes button
        /// states, device identity and port fields. Calls from other threads are re-posted through
        /// Invoke and return at once, so all view work happens on the UI thread. The port fields
        /// are updated even when there is no device.
        /// </summary>
        public void UpdateView()
        {
            if (view.InvokeRequired)
            {
                view.Invoke(new MethodInvoker(UpdateView));
                return;
            }

            if (this.Device != null)
            {
                // Re-labels the address column on every refresh, because the device, and with it
                // the revision, can change between calls.
                SetupAddresses();

                // 0x48 bytes are the 36 registers 0x0000 to 0x0023 that
                // DownloadParametersFromDevice requests. A shorter or missing buffer falls through
                // to the error branch instead of reading out of range. The buffer is taken once:
                // a continuous read replaces it with an empty one at each request.
                byte[] data = this.Device.Data;
                if (data != null && data.Length >= 0x48)
                {
                    // Each value's byte offset is its register number times two: register 0x000C
                    // starts at byte 24 and register 0x0016 at byte 44.
                    _updateViewErrCounter = 0;
                    // 0x0000 Wart. g³ówna % zakresu
                    float mainValueProcRange = Converters.GetFloat(data, 0);
                    // 0x0002 Wart. g³. w jedn. in¿. Modbusa WARTOŒÆ_D£UGA
                    float mainValueFloat = Converters.GetFloat(data, 4);
                    // 0x0004 Cinienie z czujnika  1 WARTOŒÆ_D£UGA
                    float sensor1PressureFloat = Converters.GetFloat(data, 8);
                    // 0x0006 Temperatura z czujnika 1 WARTOŒÆ_D£UGA
                    float sensor1TempFloat = Converters.GetFloat(data, 12);
                    // 0x0008 Temp. wewn¹trz proc.  WARTOŒÆ_D£UGA
                    float processorTempFloat = Converters.GetFloat(data, 16);
                    // 0x000A Cinienie z czujnika  2 WARTOŒÆ_D£UGA
                    float sensor2PressureFloat = Converters.GetFloat(data, 20);
                    // 0x000C Temperatura z czujnika 2 WARTOŒÆ_D£UGA
                    float sensor2TempFloat = Converters.GetFloat(data, 24);
                    // 0x000E Warotoœæ u¿ytkownika  WARTOŒÆ_D£UGA
                    float userValueFloat = Converters.GetFloat(data, 28);
                    // 0x0010 Wartoœæ g³ówna % zakresu 
                    Int16 mainValueProcRangeInt = (Int16)Converters.GetInt16(data, 32);
                    // 0x0011 Wart. g³. w jedn. in¿. Modbusa WARTOŒÆ_KRÓTKA
                    Int16 mainValueInt = (Int16)Converters.GetInt16(data, 34);
                    // 0x0012 Cinienie z czujnika  1 WARTOŒÆ_KRÓTKA
                    Int16 sensor1PressureInt = (Int16)Converters.GetInt16(data, 36);
                    // 0x0013 Temperatura z czujnika 1 WARTOŒÆ_KRÓTKA
                    Int16 sensor1TempInt = (Int16)Converters.GetInt16(data, 38);
                    // 0x0014 Temp.wewn¹trz proc.  WARTOŒÆ_KRÓTKA
                    Int16 processorTempInt = (Int16)Converters.GetInt16(data, 40);
                    // 0x0015 Cinienie z czujnika  2 WARTOŒÆ_KRÓTKA
                    Int16 sensor2PressureInt = (Int16)Converters.GetInt16(data, 42);
                    // 0x0016 Kod jednostki in¿. Modbusa
                    UnitsCodes unitsCode = (UnitsCodes)data[45];
                    // 0x0018 Górny limit czujnika 
                    float upperSensorLimit = Converters.GetFloat(data, 48);
                    // 0x001A Dolny limit  czujnika
                    float lowerSensorLimit = Converters.GetFloat(data, 52);
                    // 0x001C Wartoœæ t³umienia
                    float dampingValue = Converters.GetFloat(data, 56);
                    // 0x001E Training time in ms
                    Int16 trainingTimeInt = (Int16)Converters.GetInt16(data, 60);
                    // 0x001F Adres Modbus
                    byte modbusAddressByte = data[63];
                    // 0x0020 Identity register 0x14-0x19
                    byte[] identityRegisterBytes = new byte[6];
                    // The identity value spans the three registers 0x0020 to 0x0022, bytes 64 to
                    // 69; BitConverter.ToString later shows it as six hyphen-separated hex pairs
                    // such as "01-0A-FF-00-12-34".
                    System.Array.Copy(data, 64, identityRegisterBytes, 0, 6);
                    // 0x0023 Rejestr konfiguracji
                    UInt16 statsuConfigurationRegister = Converters.GetInt16(data, 70);

                    this.view.SetValue(0, mainValueProcRange.ToString(FloatDisplayFormat), "%");
                    this.view.SetValue(1, mainValueFloat.ToString(FloatDisplayFormat), unitsCode.GetDescription());
                    this.view.SetValue(2, sensor1PressureFloat.ToString(FloatDisplayFormat), unitsCode.GetDescription());
                    this.view.SetValue(3, sensor1TempFloat.ToString(FloatDisplayFormat), "°C");
                    this.view.SetValue(4, processorTempFloat.ToString(FloatDisplayFormat), "°C");
                    this.view.SetValue(5, sensor2PressureFloat.ToString(FloatDisplayFormat), "°C");
                    this.view.SetValue(6, sensor2TempFloat.ToString(FloatDisplayFormat), string.Empty);
                    // Row 7 is filled only for an APC2000ALWMDevice; for other devices it keeps
                    // whatever the grid setup gave it.
                    if (Device is APC2000ALWMDevice)
                    {
                        this.view.SetValueName(7, ModbusRes.CurrentValue, ModbusRes.Float, ModbusRes.VairtualValue);
                        this.view.SetValue(7, userValueFloat.ToString(FloatDisplayFormat), "mA");
                    }
                    this.view.SetValue(8, mainValueProcRangeInt.ToString(), "1/100 %");
                    this.view.SetValue(9, mainValueInt.ToString(), $"1/100 {unitsCode.GetDescription()}");
                    this.view.SetValue(10, sensor1PressureInt.ToString(), $"1/100 {unitsCode.GetDescription()}");
                    this.view.SetValue(11, sensor1TempInt.ToString(), "1/100 °C");
                    this.view.SetValue(12, processorTempInt.ToString(), "1/100 °C");
                    this.view.SetValue(13, sensor2PressureInt.ToString(), "1/100 °C");
                    this.view.SetValue(14, unitsCode.GetDescription(), string.Empty);
                    this.view.SetValue(16, upperSensorLimit.ToString(FloatDisplayFormatShort), unitsCode.GetDescription());
                    this.view.SetValue(17, lowerSensorLimit.ToString(FloatDisplayFormatShort), unitsCode.GetDescription());
                    // "0.0#" keeps one or two decimals: 2 shows as "2.0" and 1.25 as "1.25".
                    this.view.SetValue(18, dampingValue.ToString("0.0#"), "s");
                    this.view.SetValue(19, trainingTimeInt.ToString(), "ms");
                    this.view.SetValue(20, modbusAddressByte.ToString(), string.Empty);
                    this.view.SetValue(21, BitConverter.ToString(identityRegisterBytes), string.Empty);
                    // Shown as four hex digits, so 0x12 becomes "0012"; the third argument is the
                    // register decoded by ModbusFieldStatus.
                    this.view.SetValue(22, statsuConfigurationRegister.ToString("X4"), string.Empty, new ModbusFieldStatus(statsuConfigurationRegister).ToString());
                    this.view.ContinuousRead = continuousRead;

                    // Both conditions are needed: the flag can be set before the popup has been
                    // created, and the reference can be null after the popup closed.
                    if (view.PopupViewVisible && _popupView != null)
                    {
                        _popupView.PressureValue = mainValueFloat.ToString(FloatDisplayFormat);
                        _popupView.PressureUnit = unitsCode.GetDescription();
                        _popupView.TemperatureValue = sensor1TempFloat.ToString(FloatDisplayFormat);
                        _popupView.TemperatureUnit = "°C";
                    }
                }
                else
                {
                    // Short gaps are tolerated so that a brief failure during polling doesn't
                    // blank the grid. The first three bad updates only raise the counter from 0 to
                    // 3. The fourth consecutive one, and every one after it, clears all rows and
                    // shows "?" as status.
                    if (_updateViewErrCounter < 3)
                        _updateViewErrCounter++;
                    else
                    {
                        this.view.SetValue(0, string.Empty, "%", ModbusRes.PercentOfRange);
                        this.view.SetValue(1, string.Empty, "?");
                        this.view.SetValue(2, string.Empty, "?");
                        this.view.SetValue(3, string.Empty, "°C");
                        this.view.SetValue(4, string.Empty, "°C");
                        this.view.SetValue(5, string.Empty, "°C");
                        this.view.SetValue(5, string.Empty, "°C");
                        this.view.SetValue(6, string.Empty, "°C");
                        this.view.SetValue(7, string.Empty, "");
                        this.view.SetValue(8, string.Empty, "1/100 %", ModbusRes.PercentOfRange);
                        this.view.SetValue(9, string.Empty, "1/100 ?");
                        this.view.SetValue(10, string.Empty, "1/100 ?");
                        this.view.SetValue(11, string.Empty, "1/100 °C");
                        this.view.SetValue(12, string.Empty, "1/100 °C");
                        this.view.SetValue(13, string.Empty, "1/100 °C");
                        this.view.SetValue(14, string.Empty, string.Empty);
                        this.view.SetValue(16, string.Empty, "?");
                        this.view.SetValue(17, string.Empty, "?");
                        this.view.SetValue(18, string.Empty, "s");
                        this.view.SetValue(19, string.Empty, "ms");
                        this.view.SetValue(20, string.Empty, string.Empty);
                        this.view.SetValue(21, string.Empty, string.Empty);
                        this.view.SetValue(22, string.Empty, string.Empty, string.Empty);
                        this.view.DeviceStatus = "?";
                    }
                }

                // Read, continuous read, the switch to HART and actions need ModbusMode. One-shot
                // Read is also off while polling runs, Write is always off here, and actions need
                // an APC2000ALWMDevice.
                this.view.ReadEnabled = this.Device.State == State.ModbusMode && !continuousRead;
                this.view.ContinuousReadEnabled = this.Device.State == State.ModbusMode;
                this.view.WriteEnabled = false;
                this.view.SwitchToHartEnabled = this.Device.State == State.ModbusMode;
                this.view.ActionsEnabled = this.Device.State == State.ModbusMode && Device is APC2000ALWMDevice;
                this.view.DeviceName = this.Device.ToString();
                // Eight digits with leading zeros, so 1234 shows as "00001234".
                this.view.DeviceId = this.Device.DeviceIdNumber.ToString("00000000");
                this.view.ModeStatus = this.Device.State.GetDescription();
            }

            this.view.PortName = this.Modem.PortName;
            this.view.PortBaudRate = this.Modem.BaudRate.ToString();
            // The modem's parity and stop bits are cast through byte onto the Hart enums only to
            // borrow their descriptions.
            this.view.PortParity = ((ModbusKonfigurator.Hart.Parity)((byte)this.Modem.Parity)).GetDescription();
            this.view.PortStopBits = ((ModbusKonfigurator.Hart.StopBits)((byte)this.Modem.StopBits)).GetDescription();
        }

        /// <summary>
        /// Always goes through Invoke, so it works from the continuous reader's thread and from the
        /// UI thread alike. A null status shows as an empty status, and the view's Beat is called
        /// on every report.
        /// </summary>
        private void UpdateStatus(ICommandStatus status)
        {
            view.Invoke((MethodInvoker)(() =>
            {
                view.DeviceStatus = status?.ToString();
                view.Beat();
            }));
        }

        /// <summary>
        /// Opens the scan dialog listing the Modbus devices already known from
        /// Globals.DevicesWithModems. On OK it saves the scan range and opens the tab matching the
        /// found device's mode: HART mode downloads through the HartPresenter, while Modbus mode
        /// downloads the registers and starts continuous reading.
        /// </summary>
        public void SearchDevice()
        {
            // Polling is stopped first so it doesn't run while the dialog scans; the setter also
            // refreshes the view.
            ContinueRead = false;
            // Inside this block the local view is the search dialog; the main view is reached only
            // as this.view.
            using (SearchDialog view = new SearchDialog())
            {
                try
                {
                    view.Text = ModbusRes.ScanByAddressModbusMode;
                    view.StartSearch += this.ViewOnStartSearch;
                    view.FromAddress = Settings.Default.ScanningFromAddress;
                    view.ToAddress = Settings.Default.ScanningToAddress;
                    foreach (DeviceWithModem deviceWithModem in Globals.DevicesWithModems)
                    {
                        if (deviceWithModem.Device is PC28ModbusDevice)
                        {
                            IModem modem = deviceWithModem.Modem;
                            // Adds the port settings to each entry, e.g. 9600 baud, a parity whose
                            // name starts with "E" and stop-bit value 1 give " - 9600/E/1".
                            string portSettings = string.Format(" - {0}/{1}/{2}", modem.BaudRate, modem.Parity.ToString().Substring(0, 1), (int)modem.StopBits);
                            PC28ModbusDevice device = deviceWithModem.Device as PC28ModbusDevice;
                            string deviceName;

                            if (device == null)
                            {
                                deviceName = null;
                            }
                            else
                            {
                                deviceName = device.ToString();
                            }

                            view.AddDevice(deviceName + portSettings);
                        }
                    }
                    view.Presenter = new SearchPresenter(view, null);
                    if (view.ShowDialog() == DialogResult.OK)
                    {
                        Settings.Default.ScanningFromAddress = view.FromAddress;
                        Settings.Default.ScanningToAddress = view.ToAddress;
                        Settings.Default.Save();
                        hartPresenter.UpdateView();
                        // Device is dereferenced without a check, so an OK result has to leave a
                        // PC28ModbusDevice in Globals.Device.
                        if (Device.State == State.HartMode)
                        {
                            this.view.ViewConfigTab();
                            hartPresenter.DownloadParametersFromDevice();
                        }
                        else
                        {
                            this.view.ViewModbusTab();
                            this.DownloadParametersFromDevice();
                            ContinueRead = true;
                        }
                        hartPresenter.UpdateView();
                        this.UpdateView();
                    }
                }
                finally
                {
                    // Unhooked in finally so the handler is removed even when the dialog throws;
                    // the using block then disposes the dialog.
                    view.StartSearch -= this.ViewOnStartSearch;
                }
            }
        }

        /// <summary>
        /// Builds the scan as one transaction list and hands it to the dialog's presenter. The list
        /// holds one HART check first, then one probe per address from FromAddress to ToAddress
        /// inclusive. With the register-3 option a second probe is added per address, so scanning 1
        /// to 3 with it gives 1 + 3 × 2 = 7 transactions. If FromAddress is above ToAddress, only
        /// the HART check is queued.
        /// </summary>
        private void ViewOnStartSearch(object sender, EventArgs eventArgs)
        {
            SearchDialog searchDialog = sender as SearchDialog;
            if (searchDialog == null)
                return;

            ISearchPresenter searchPresenter = searchDialog.Presenter;
            int fromAddress = searchDialog.FromAddress;
            int toAddress = searchDialog.ToAddress;
            IList transactions = new ArrayList();

            // 1. Check modem is in configuration mode
            PC28ModbusDevice device28 = new PC28ModbusDevice();
            transactions.Add(new HartShortCommandTransaction(Globals.HartModem, device28, new PC28ModbusDevice.Command0(device28), ModbusRes.CheckingConfigMode));

            for (int i = fromAddress; i <= toAddress; i++)
            {
                // Each address gets its own ModbusModem copied from the current port settings; all
                // of them share Globals.ModemAccessEvent.
                ModbusModem modbusModem = new ModbusModem(Globals.ModemAccessEvent) { PortName = Modem.PortName, BaudRate = Modem.BaudRate, Parity = Modem.Parity, StopBits = Modem.StopBits };
                string taskName = string.Format("{0}: {1}", ModbusRes.CheckingAddress, i);
                // The loop address is cast to byte for both probes.
                APC2000ALWMDevice apc2000 = new ModbusCommandsLib.APC2000ALWMDevice((byte)i);
                transactions.Add(new ModbusCommandTransaction(modbusModem, apc2000, new ModbusCommandsLib.APC2000ALWMDevice.ModbusCommand43(apc2000), taskName));
                if (searchDialog.UseRegister3ToDetectDevice)
                {
                    PC28ModbusDevice device = new PC28ModbusDevice();
                    transactions.Add(new ModbusCommandTransaction(modbusModem, device, new PC28ModbusDevice.ModbusCommand0(device, (byte)i, 31), taskName));
                }
            }
            searchPresenter.Search(transactions);
        }

        /// <summary>
        /// Reads 36 registers from address 0 in one transaction behind a progress dialog. If the
        /// dialog doesn't return OK, neither the grid nor the status is touched.
        /// </summary>
        public void DownloadParametersFromDevice()
        {
            ModbusCommandTransaction commandTransaction = new ModbusCommandTransaction(this.Modem, this.Device, new PC28ModbusDevice.ModbusCommand3(this.Device, 0, 36));
            if (this.viewLoader.OpenProgressDialog(new ModbusCommandTransaction[1]
            {
              commandTransaction
            }, ModbusRes.DownloadParametersFromDevice) != DialogResult.OK)
                return;
            this.UpdateView();
            this.UpdateStatus(commandTransaction.Status);
        }

        /// <summary>
        /// Makes sure the device is an APC2000ALWMDevice before running the action. If it already
        /// is, the action runs at once on the caller's thread. Otherwise a ModbusCommand43 probe
        /// goes to the same Modbus address, and the action runs on the continuation's thread once
        /// the probe ends.
        /// </summary>
        public void ReadProductNameAndModel(Action action)
        {
            if (Device is APC2000ALWMDevice)
            {
                action.Invoke();
                return;
            }

            APC2000ALWMDevice newDevice = new APC2000ALWMDevice(this.Device.ModbusAddress);
            ModbusCommandTransaction commandTransaction = new ModbusCommandTransaction(this.Modem, newDevice, new APC2000ALWMDevice.ModbusCommand43(newDevice));
            CommandExecutePresenter commandExecutePresenter = new CommandExecutePresenter(new ProgressEmptyView(this.view), new ModbusCommandTransaction[1]
            {
        commandTransaction
            });

            commandExecutePresenter.Execute().ContinueWith(t =>
            {
                // The swap depends only on the probe having filled in ProductName; the action runs
                // in either case, so a failed probe leaves Globals.Device as it was.
                if (t.IsCompleted && !string.IsNullOrEmpty(newDevice.ProductName))
                    Globals.Device = newDevice;
                action.Invoke();
            });
        }

        /// <summary>
        /// Switches the device to the HART configuration protocol with a HART network check
        /// followed by ModbusCommand65. It counts as success only if the progress dialog returns OK
        /// and the device reports HartMode afterwards. Polling is stopped first; after a success it
        /// stays off, and after a failure the earlier polling state is restored.
        /// </summary>
        internal void SwitchToHart()
        {
            bool previousContinueRead = this.ContinueRead;
            ContinueRead = false;
            IList commandTransactionList = new ArrayList();
            commandTransactionList.Add(new HartShortCommandTransaction(Globals.HartModem, this.Device, new ProbeConfigCommand0(this.Device, 0), ModbusRes.CheckingNetwork));
            commandTransactionList.Add(new ModbusCommandTransaction(this.Modem, this.Device, new PC28ModbusDevice.ModbusCommand65(this.Device)));
            if (this.viewLoader.OpenProgressDialog(commandTransactionList, ModbusRes.SwitchToConfigurationProtocol) == DialogResult.OK && this.Device.State == State.HartMode)
            {
                this.UpdateView();
                this.view.ViewConfigTab();
                // A device reporting software revision 0 downloads HART parameters without asking;
                // otherwise the user chooses, and answering No only refreshes the HART view.
                if (this.Device.SoftwareRevision == 0 || MessageBox.Show(view, ModbusRes.DownloadParametersFromDeviceQ, ModbusRes.Confirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    this.hartPresenter.DownloadParametersFromDevice();
                else
                    this.hartPresenter.UpdateView();

                // Revision 14 and above gets one warning text; lower revisions get the other.
                string message = this.Device.SoftwareRevision >= 14 ? ModbusRes.DontDisconnectDeviceBeforeSwitching : ModbusRes.DontDisconnectDeviceBeforeSwitchingOld;
                MessageBox.Show(view, message, ModbusRes.Attention, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                this.UpdateView();
                ContinueRead = previousContinueRead;
            }
        }

        /// <summary>
        /// Starting or stopping polling goes only through this property. The flag is stored before
        /// Run or Stop and UpdateView, so the refresh already sees the new state. Run is passed the
        /// modem and device current at that moment.
        /// </summary>
        public bool ContinueRead
        {
            get
            {
                return this.continuousRead;
            }
            set
            {
                this.continuousRead = value;
                if (value)
                    this.continuousReader.Run(this.Modem, this.Device);
                else
                    this.continuousReader.Stop();
                this.UpdateView();
            }
        }
    }
}
