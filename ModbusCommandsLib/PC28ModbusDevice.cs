/*
 * Models a field device that answers both HART-style commands and Modbus reads. It caches the
 * device's settings: serial link parameters, address, reply delay, trim points, LCD and user-unit
 * settings, alarm flags and a 21-point table. Most nested command classes derive from HartCommand
 * with a fixed command number. Their GetData builds the request payload from constructor
 * arguments, and their SetData parses the reply into the outer device's private fields, returning
 * false when the reply is too short. Write commands usually parse their reply in the same way as
 * the matching read, so either one refreshes the cache. The state field records which protocol the
 * device last answered in: Command0 and ModbusCommand65 set HartMode, while ModbusCommand0,
 * ModbusCommand100 and HartCommand134 set ModbusMode.
 */
using ConvertersLib;
using CommonsLib;
using HartUniversalCommandsLib;
using System;
using System.IO.Ports;
using System.Text;
using HartFrameLib;

namespace ModbusCommandsLib
{
    /// <summary>
    /// Класс устройства Modbus.
    /// </summary>
    public class PC28ModbusDevice : HartUniversalCommandDevice
    {
        /// <summary>
        /// Written directly by the HartCommand141 constructor and by the 141 and 142 replies, and
        /// sent as byte 3 of the 141 payload.
        /// </summary>
        private AlarmConfigFlags _alarms;
        /// <summary>
        /// Byte 2 of the 141/142 payload, shared by both commands.
        /// </summary>
        private byte _filtration;    // Параметр "Постоянная времени демпфирования"
        /// <summary>
        /// These fill bytes 0 and 1 of the 141/142 payload, and nothing in this class interprets
        /// them. They stay zero until a 141 or 142 reply stores them, so a 141 write sent before
        /// any 142 read sends zeros in those two bytes.
        /// </summary>
        internal byte aifb_Byte0;
        internal byte aifb_Byte1;

        #region 6.1 Set LCD Local Control Mode

        /// <summary>
        /// LCD local control mode
        /// </summary>
        public LcdLocalControl LcdControlMode { get; private set; }

        /// <summary>
        /// LCD Meter Configuration
        /// </summary>
        public LcdMeterConfiguration LcdMeterConfiguration { get; private set; }

        /// <summary>
        /// LCD display parameter
        /// </summary>
        public LcdMeterDisplayVariable LcdMeterDisplayVariable { get; private set; }

        /// <summary>
        /// LCD display decimal point
        /// </summary>
        public LcdMeterDisplayDecimalPoint LcdMeterDisplayDecimalPoint { get; private set; }

        #endregion

        /// <summary>
        /// Register bytes from the last ModbusCommand3 reply, without the leading count byte. It is
        /// null until a ModbusCommand3 GetData sets it to an empty array.
        /// </summary>
        protected byte[] data;

        /// <summary>
        /// Set by Command0 and ModbusCommand65 to HartMode and by ModbusCommand0, ModbusCommand100
        /// and HartCommand134 to ModbusMode. ToString uses it to choose its first part.
        /// </summary>
        internal protected State state;

        /// <summary>
        /// Параметры сигнализации
        /// </summary>
        public AlarmConfigFlags AlarmConfiguration
        {
            get
            {
                return _alarms;
            }
            // Nested command classes write _alarms directly, so this setter is not the only way
            // the value changes.
            internal set { _alarms = value; }
        }

        /// <summary>
        /// Постоянная времени демпфирования 
        /// </summary>
        public byte Filtration
        {
            get
            {
                return _filtration;
            }
            internal protected set { _filtration = value; }
        }

        /// <summary>
        /// HartCommand129 fills all six trim fields. HartCommand130 and HartCommand131 refresh the
        /// sensor unit and only their own bound, leaving the current-trim values untouched.
        /// </summary>
        private UnitsCodes sensorTrimPointUnit;
        private float sensorLowerTrimPoint;
        private float sensorUpperTrimPoint;
        private UnitsCodes currentTrimPointUnit;
        private float currentLowerTrimPoint;
        private float currentUpperTrimPoint;
        /// <summary>
        /// Written from byte 0 of the 130 and 131 replies; no property in this class exposes it.
        /// </summary>
        private byte trimChannel;

        /// <summary>
        /// Reply delay decoded from the 139 and 140 replies. No getter for it is shown in this
        /// class.
        /// </summary>
        private ushort delay;

        #region offset correction parameters

        /// <summary>
        /// Filled from the float at offset 0 of the 242 and 243 replies.
        /// </summary>
        public float StartPointRad { get; private set; }

        #endregion

        #region 6.13 User Unit

        /// <summary>
        /// Six ASCII characters from the 244 or 245 reply. It may include the trailing spaces that
        /// HartCommand244 adds as padding.
        /// </summary>
        public string LcdUserUnit { get; private set; }

        /// <summary>
        /// Read from the float at reply offset 7, while LcdUserRangeAmpl comes from offset 11.
        /// </summary>
        public float LcdUserRangeShift { get; private set; }

        public float LcdUserRangeAmpl { get; private set; }

        #endregion

        /// <summary>
        /// Код единицы измерения точек сенсорной калибровки
        /// </summary>
        public UnitsCodes SensorTrimPointUnit
        {
            get
            {
                return sensorTrimPointUnit;
            }
        }
        public float SensorLowerTrimPoint
        {
            get
            {
                return sensorLowerTrimPoint;
            }
        }
        public float SensorUpperTrimPoint
        {
            get
            {
                return sensorUpperTrimPoint;
            }
        }
        public UnitsCodes CurrentTrimPointUnit
        {
            get
            {
                return currentTrimPointUnit;
            }
        }
        public float CurrentLowerTrimPoint
        {
            get
            {
                return currentLowerTrimPoint;
            }
        }
        public float CurrentUpperTrimPoint
        {
            get
            {
                return currentUpperTrimPoint;
            }
        }
        /// <summary>
        /// Seven containers of three points each. Container c occupies indices c*3 to c*3+2; for
        /// example, container 6 uses 18, 19 and 20, the last slots of the 21.
        /// </summary>
        public Point[] Table { get; } = new Point[7 * 3];

        /// <summary>
        /// These defaults (Even parity, one stop bit, 9600 baud) are what the device reports until
        /// a 137 or 143 reply overwrites them. They match the values HartCommand143 applies for an
        /// all-0xFF reply.
        /// </summary>
        private Parity parity = System.IO.Ports.Parity.Even;
        private StopBits stopBits = System.IO.Ports.StopBits.One;
        private int baudRate = 9600;
        /// <summary>
        /// Default Modbus address 1. It is replaced by the address constructor, by the
        /// ModbusCommand0 and ModbusCommand100 constructors, and by the 144 and 145 replies.
        /// </summary>
        internal protected byte modbusAddress = 1;

        /// <summary>
        /// Sets the inherited primary-variable unit to kPA; the other settings keep their field
        /// defaults.
        /// </summary>
        public PC28ModbusDevice()
        {
            pvUnitsCode = UnitsCodes.kPA;
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the kPA unit is set before the address is
        /// stored.
        /// </summary>
        public PC28ModbusDevice(byte address) : this()
        {
            this.modbusAddress = address;
        }

        /// <summary>
        /// In HART mode the text starts with the config-mode string; otherwise it starts with the
        /// address string and ModbusAddress. Either way, the device ID and final assembly number
        /// follow after " - ".
        /// </summary>
        public override string ToString()
        {
            return ((State == State.HartMode ? StringsRes.InConfigMode : StringsRes.Address + ModbusAddress.ToString())
            + " - " + string.Format(StringsRes.DeviceIDStringFormat, deviceIdNumber, FinalAssemblyNumber));
        }

        /// <summary>
        /// Unlike the serial settings, the address has a public setter, so callers can target
        /// another address without sending a command.
        /// </summary>
        public byte ModbusAddress
        {
            get
            {
                return modbusAddress;
            }

            set
            {
                modbusAddress = value;
            }
        }

        public Parity Parity
        {
            get
            {
                return parity;
            }
        }

        public StopBits StopBits
        {
            get
            {
                return stopBits;
            }
        }

        public int BaudRate
        {
            get
            {
                return baudRate;
            }
        }
        /// <summary>
        /// Returns the field itself rather than a copy, so a later ModbusCommand3 request replaces
        /// the array this getter returned before.
        /// </summary>
        public byte[] Data
        {
            get
            {
                return data;
            }
        }

        /// <summary>
        /// Read-only from outside; only the nested commands change it, by writing the state field.
        /// </summary>
        public State State
        {
            get
            {
                return state;
            }
        }

        #region Команда 133

        /// <summary>
        /// Read of the LCD settings (0x85). It sends no payload of its own and parses the same
        /// 6-byte layout that HartCommand132 uses.
        /// </summary>
        public class HartCommand133 : HartCommand
        {
            private PC28ModbusDevice device;

            #region Конструктор
            public HartCommand133(PC28ModbusDevice device) : base(0x85, device,
                StringsRes.Command133Description)
            {
                this.device = device;
            }
            #endregion

            #region Блок тела команды

            /// <summary>
            /// Layout: byte 0 is local control, byte 1 is meter configuration, bytes 2 and 3 are
            /// skipped, byte 4 is the display variable and byte 5 is the decimal point. Bytes are
            /// cast to the enums without range checks.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 6)
                {
                    device.LcdControlMode = (LcdLocalControl)data[0];
                    device.LcdMeterConfiguration = (LcdMeterConfiguration)data[1];
                    device.LcdMeterDisplayVariable = (LcdMeterDisplayVariable)data[4];
                    device.LcdMeterDisplayDecimalPoint = (LcdMeterDisplayDecimalPoint)data[5];
                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion

        #region Команда 132

        /// <summary>
        /// Write of the LCD settings (0x84). The device fields change only when the reply is
        /// parsed, not when the command is built.
        /// </summary>
        public class HartCommand132 : HartCommand
        {
            private PC28ModbusDevice device;

            #region Доп. поля команды
            private readonly LcdLocalControl _localControl;
            private readonly LcdMeterConfiguration _meterConfig;
            private readonly LcdMeterDisplayVariable _meterDispVar;
            private readonly LcdMeterDisplayDecimalPoint _meterDispDecPoint;
            #endregion

            #region Конструктор
            public HartCommand132(PC28ModbusDevice device, LcdLocalControl localControl, LcdMeterConfiguration meterConfig,
                LcdMeterDisplayVariable meterDispVar,
                LcdMeterDisplayDecimalPoint meterDispDecPoint) : base(0x84, device,
                StringsRes.Command132Description)
            {
                this.device = device;
                _localControl = localControl;
                _meterConfig = meterConfig;
                _meterDispVar = meterDispVar;
                _meterDispDecPoint = meterDispDecPoint;
            }
            #endregion

            #region Блок тела команды


            /// <summary>
            /// Bytes 2 and 3 are sent as zero, matching the positions that SetData skips.
            /// </summary>
            public override byte[] GetData()
            {
                return new byte[] { (byte)_localControl, (byte)_meterConfig, 0, 0, (byte)_meterDispVar, (byte)_meterDispDecPoint };
            }


            /// <summary>
            /// The reply echoes the 6-byte layout, so a successful write refreshes all four LCD
            /// properties exactly as a 133 read does.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 6)
                {
                    device.LcdControlMode = (LcdLocalControl)data[0];
                    device.LcdMeterConfiguration = (LcdMeterConfiguration)data[1];
                    device.LcdMeterDisplayVariable = (LcdMeterDisplayVariable)data[4];
                    device.LcdMeterDisplayDecimalPoint = (LcdMeterDisplayDecimalPoint)data[5];
                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion

        #region Команда 135

        /// <summary>
        /// Write of one three-point container of Table (0x87). Each point is an X/Y float pair.
        /// </summary>
        public class HartCommand135 : HartCommand
        {
            private PC28ModbusDevice device;

            #region Доп. поля команды
            int container;
            float x0, y0;
            float x1, y1;
            float x2, y2;
            #endregion

            #region Конструктор
            public HartCommand135(PC28ModbusDevice device, int container,
                float x0, float y0, float x1, float y1, float x2, float y2)
                : base(0x87, device, StringsRes.Command135Description)
            {
                this.device = device;
                // The container must fit Table's seven groups. The check runs in the constructor,
                // so an out-of-range value throws before any frame is built.
                if (container < 0 || container > 6)
                {
                    throw new ArgumentException("Invalid container number");
                }

                this.container = container;
                this.x0 = x0; this.y0 = y0;
                this.x1 = x1; this.y1 = y1;
                this.x2 = x2; this.y2 = y2;
            }
            #endregion

            #region Блок тела команды


            /// <summary>
            /// 25 bytes: the six floats at offsets 0, 4, 8, 12, 16 and 20, in the order x0 y0 x1 y1
            /// x2 y2, followed by the container number at byte 24.
            /// </summary>
            public override byte[] GetData()
            {
                byte[] data = new byte[25];
                Converters.SetFloat(x0, data, 0);
                Converters.SetFloat(y0, data, 4);
                Converters.SetFloat(x1, data, 8);
                Converters.SetFloat(y1, data, 12);
                Converters.SetFloat(x2, data, 16);
                Converters.SetFloat(y2, data, 20);
                data[24] = (byte)container;

                return data;
            }



            /// <summary>
            /// The reply is read as three 8-byte X/Y pairs. The container number is taken from the
            /// constructor, not from the reply, so the table slot depends on what was asked.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 24)
                {
                    // Example: container 2 gives n = 6. The pairs at offsets 0/4, 8/12 and 16/20
                    // go to Table[6], Table[7] and Table[8].
                    var n = container * 3;
                    for (int i = 0; i < 3; i++)
                    {
                        var s = i * 8;
                        device.Table[n + i].X = Converters.GetFloat(data, s + 0);
                        device.Table[n + i].Y = Converters.GetFloat(data, s + 4);
                    }
                    return true;
                }
                return false;
            }
            #endregion

        }

        #endregion

        #region Команда 136

        /// <summary>
        /// Read of one container of Table (0x88). The request carries only the container number,
        /// and the reply uses the same 24-byte layout as HartCommand135.
        /// </summary>
        public class HartCommand136 : HartCommand
        {
            private PC28ModbusDevice device;

            #region Доп. поля команды
            int container;
            #endregion

            #region Конструктор
            public HartCommand136(PC28ModbusDevice device, int container)
                : base(0x88, device, StringsRes.Command136Description)
            {
                this.device = device;
                if (container < 0 || container > 6)
                {
                    throw new ArgumentException("Invalid container number");
                }

                this.container = container;
            }
            #endregion

            #region Блок тела команды


            /// <summary>
            /// A single byte; the constructor has already limited it to 0..6.
            /// </summary>
            public override byte[] GetData()
            {
                return new byte[] { (byte)container };
            }



            /// <summary>
            /// Identical to HartCommand135.SetData: the constructor's container selects Table
            /// entries container*3 to container*3+2.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 24)
                {
                    var n = container * 3;
                    for (int i = 0; i < 3; i++)
                    {
                        var s = i * 8;
                        device.Table[n + i].X = Converters.GetFloat(data, s + 0);
                        device.Table[n + i].Y = Converters.GetFloat(data, s + 4);
                    }
                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion

        #region Команда 243

        /// <summary>
        /// Команда 243 чтение данных смещения начальной точки
        /// </summary>
        public class HartCommand243 : HartCommand
        {
            private PC28ModbusDevice device;

            #region Конструктор
            public HartCommand243(PC28ModbusDevice device) : base(0xF3, device,
                StringsRes.Command243Description)
            {
                this.device = device;
            }
            #endregion
            #region Блок тела команды

            /// <summary>
            /// Only the first 4 bytes are used; longer replies are accepted.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 4)
                {
                    device.StartPointRad = Converters.GetFloat(data, 0);
                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion

        #region Команда 242

        /// <summary>
        /// Команда 242 запись данных смещения начальной точки
        /// </summary>
        public class HartCommand242 : HartCommand
        {
            private PC28ModbusDevice device;

            #region Доп. поля команды
            private float startPointRad;
            #endregion

            #region Конструктор
            public HartCommand242(PC28ModbusDevice device, float startPointRad)
                : base(0xF2, device, StringsRes.Command242Description)
            {
                this.device = device;
                this.startPointRad = startPointRad;
            }
            #endregion

            #region Блок тела команды

            /// <summary>
            /// Four bytes holding only the float; SetData reads the echoed value back into
            /// StartPointRad.
            /// </summary>
            public override byte[] GetData()
            {
                byte[] data = new byte[4];
                Converters.SetFloat(startPointRad, data, 0);

                return data;
            }

            public override bool SetData(byte[] data)
            {
                if (data.Length >= 4)
                {
                    device.StartPointRad = Converters.GetFloat(data, 0);
                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion

        #region Команда 245

        /// <summary>
        /// Команда 245 Read User Unit
        /// </summary>
        public class HartCommand245 : HartCommand
        {
            private PC28ModbusDevice device;

            /// <summary>
            /// Read of the user unit (0xF5), with no request payload.
            /// </summary>
            public HartCommand245(PC28ModbusDevice device) : base(0xF5, device, StringsRes.Command245Description)
            {
                this.device = device;
            }

            /// <summary>
            /// Layout: bytes 0 to 5 are ASCII unit text, byte 6 is not read, and the floats start
            /// at offsets 7 and 11, which is why at least 15 bytes are required.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 15)
                {
                    device.LcdUserUnit = Encoding.ASCII.GetString(data, 0, 6);
                    device.LcdUserRangeShift = Converters.GetFloat(data, 7);
                    device.LcdUserRangeAmpl = Converters.GetFloat(data, 11);

                    return true;
                }
                return false;
            }

        }
        #endregion

        #region Команда 244

        /// <summary>
        /// Команда 244 Write User Unit
        /// </summary>
        public class HartCommand244 : HartCommand
        {
            private PC28ModbusDevice device;
            /// <summary>
            /// Kept padded to at least six characters by the constructor; longer text is stored as
            /// given.
            /// </summary>
            private string userUnit;
            private float userRangeShift, userRangeAmpl;

            public HartCommand244(PC28ModbusDevice device, string userUnit, float userRangeShift, float userRangeAmpl) : base(0xF4,
                device, StringsRes.Command244Description)
            {
                this.device = device;
                this.userUnit = userUnit;
                this.userRangeShift = userRangeShift;
                this.userRangeAmpl = userRangeAmpl;

                // Pads short text with spaces, so "kPa" becomes "kPa   ". A null userUnit throws
                // here, because Length is read before any check.
                if (this.userUnit.Length < 6)
                {
                    this.userUnit += new string(' ', 6 - this.userUnit.Length);
                }
            }

            private byte[] Convert(UInt32 v)
            {
                return Converters.SwapBytes(BitConverter.GetBytes(v));
            }

            #region Блок тела команды

            /// <summary>
            /// Bytes 0 to 5 hold the first six characters, byte 6 is left zero, and the floats go
            /// to offsets 7 and 11, the same layout that SetData and HartCommand245 read.
            /// </summary>
            public override byte[] GetData()
            {
                byte[] data = new byte[15];

                // Six characters are always requested. If the text were shorter than six, GetBytes
                // would throw before this comparison, which is why the constructor pads it.
                if (Encoding.ASCII.GetBytes(userUnit, 0, 6, data, 0) != 6)
                {
                    throw new ApplicationException(StringsRes.ErrorDuringUserUnitConversionOccured);
                }

                Converters.SetFloat(userRangeShift, data, 7);
                Converters.SetFloat(userRangeAmpl, data, 11);

                return data;
            }

            /// <summary>
            /// Same parsing as HartCommand245, so a successful write refreshes all three user-unit
            /// properties.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 15)
                {
                    device.LcdUserUnit = Encoding.ASCII.GetString(data, 0, 6);
                    device.LcdUserRangeShift = Converters.GetFloat(data, 7);
                    device.LcdUserRangeAmpl = Converters.GetFloat(data, 11);

                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion

        #region Команда 0

        /// <summary>
        /// Replaces the inherited Command0 for this device type so that a Command0 reply also marks
        /// the device as being in HART mode.
        /// </summary>
        public new class Command0 : HartUniversalCommandDevice.Command0
        {
            private PC28ModbusDevice device;

            public Command0(HartUniversalCommandDevice device, byte poolAddress) : base(device, poolAddress)
            {
                this.device = device as PC28ModbusDevice;
            }

            public Command0(HartUniversalCommandDevice device) : base(device)
            {
                this.device = device as PC28ModbusDevice;
            }

            #region Блок тела команды

            /// <summary>
            /// State is switched before the base parser runs, so it changes even if the base
            /// SetData returns false.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                device.state = ModbusCommandsLib.State.HartMode;
                return base.SetData(data);
            }
            #endregion

        }
        #endregion

        #region Команда 141

        /// <summary>
        /// Write of the alarm flags and damping (0x8D). The payload reuses aifb_Byte0 and
        /// aifb_Byte1 as they are currently cached.
        /// </summary>
        public class HartCommand141 : HartCommand
        {
            private readonly PC28ModbusDevice _device;

            #region Конструктор

            /// <summary>
            /// Stores alarms and filtration on the device immediately, before anything is sent, so
            /// the cached values change even if the command is never executed or fails.
            /// </summary>
            public HartCommand141(PC28ModbusDevice device, AlarmConfigFlags alarms, byte filtration)
                : base(0x8D, device, StringsRes.Command141Description)
            {
                _device = device;
                _device._alarms = alarms;
                _device._filtration = filtration;
            }

            #endregion

            #region Блок тела команды


            /// <summary>
            /// Layout: the two aifb bytes, then filtration, then the alarm flags as one byte,
            /// matching what SetData and HartCommand142 parse.
            /// </summary>
            public override byte[] GetData()
            {

                return new[] { _device.aifb_Byte0, _device.aifb_Byte1, _device._filtration, (byte)_device._alarms };
            }



            /// <summary>
            /// The reply overwrites all four cached values, including those the constructor set,
            /// with what the device returns.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 4)
                {
                    _device.aifb_Byte0 = data[0];
                    _device.aifb_Byte1 = data[1];
                    _device._filtration = data[2];
                    _device._alarms = (AlarmConfigFlags)data[3];
                    return true;
                }
                else
                {
                    return false;
                }
            }
            #endregion

        }

        #endregion

        #region Команда 142

        /// <summary>
        /// Read of the 4-byte block (0x8E) that HartCommand141 writes. Running it first fills
        /// aifb_Byte0 and aifb_Byte1, so a later 141 echoes real values.
        /// </summary>
        public class HartCommand142 : HartCommand
        {
            private readonly PC28ModbusDevice _device;

            public HartCommand142(PC28ModbusDevice device)
                : base(0x8E, device, StringsRes.Command142Description)
            {
                _device = device;
            }

            /// <summary>
            /// Same 4-byte layout as HartCommand141; bytes past index 3 are ignored.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 4)
                {
                    _device.aifb_Byte0 = data[0];
                    _device.aifb_Byte1 = data[1];
                    _device._filtration = data[2];
                    _device._alarms = (AlarmConfigFlags)data[3];
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region Modbus 100

        /// <summary>
        /// Modbus request 0x64 with a one-byte payload of 0x81. The address from the reply is kept
        /// on the command, not on the device.
        /// </summary>
        public class ModbusCommand100 : HartCommand
        {
            private PC28ModbusDevice device;

            #region Конструктор
            /// <summary>
            /// The constructor sets the device's Modbus address, so merely building this command
            /// changes the target address.
            /// </summary>
            public ModbusCommand100(PC28ModbusDevice device, byte address) : base(0x64, device, "Read device address")
            {
                this.device = device;
                this.device.modbusAddress = address;
            }
            #endregion

            /// <summary>
            /// Set from reply byte 1 only when the reply passes both checks in SetData.
            /// </summary>
            public byte DeviceAddress { get; private set; }

            #region Блок тела команды

            public override byte[] GetData()
            {
                return new byte[] { 0x81 };
            }

            /// <summary>
            /// State is set to ModbusMode first, so even a rejected reply leaves the device marked
            /// as in Modbus mode. A valid reply has at least 5 bytes and echoes 0x81 at byte 0.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                device.state = ModbusCommandsLib.State.ModbusMode;
                if (data.Length < 5)
                {
                    return false;
                }
                if (data[0] != 0x81)
                {
                    return false;
                }
                DeviceAddress = data[1];
                return true;
            }
            #endregion

        }
        #endregion

        #region Команда 129

        /// <summary>
        /// Read of sensor and current trim points (0x81), with no request payload.
        /// </summary>
        public class HartCommand129 : HartCommand
        {
            private PC28ModbusDevice device;

            #region Конструктор
            public HartCommand129(PC28ModbusDevice device) : base(0x81, device,
                StringsRes.Command129Description)
            {
                this.device = device;
            }
            #endregion

            #region Блок тела команды

            /// <summary>
            /// Layout: byte 0 is the sensor unit and the floats at 1 and 5 are its lower and upper
            /// points; byte 9 is the current unit and the floats at 10 and 14 are its points. This
            /// ends at byte 17, so 18 bytes are needed.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 18)
                {
                    device.sensorTrimPointUnit = (UnitsCodes)data[0];
                    device.sensorLowerTrimPoint = Converters.GetFloat(data, 1);
                    device.sensorUpperTrimPoint = Converters.GetFloat(data, 5);
                    device.currentTrimPointUnit = (UnitsCodes)data[9];
                    device.currentLowerTrimPoint = Converters.GetFloat(data, 10);
                    device.currentUpperTrimPoint = Converters.GetFloat(data, 14);
                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion

        #region Команда 130
        /// <summary>
        /// Upper sensor trim (0x82): channel, unit and the target upper value.
        /// </summary>
        public class HartCommand130 : HartCommand
        {
            private PC28ModbusDevice device;
            byte channel;
            UnitsCodes unit;
            float sensorUpperTrimPoint;

            #region Конструктор
            public HartCommand130(PC28ModbusDevice device, byte channel, UnitsCodes unit, float sensorUpperTrimPoint) : base(0x82,
                device, StringsRes.Command130Description)
            {
                this.device = device;
                this.channel = channel;
                this.unit = unit;
                this.sensorUpperTrimPoint = sensorUpperTrimPoint;
            }
            #endregion

            #region Блок тела команды

            /// <summary>
            /// Six bytes: channel, unit code, then the float at offset 2.
            /// </summary>
            public override byte[] GetData()
            {
                byte[] data = new byte[2 + 4];
                data[0] = channel;
                data[1] = (byte)unit;
                Converters.SetFloat(sensorUpperTrimPoint, data, 2);
                return data;
            }

            /// <summary>
            /// The reply fills only the channel, sensor unit and upper point; the lower point and
            /// the current-trim fields keep their cached values.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 6)
                {
                    device.trimChannel = data[0];
                    device.sensorTrimPointUnit = (UnitsCodes)data[1];
                    device.sensorUpperTrimPoint = Converters.GetFloat(data, 2);
                    return true;
                }
                return false;
            }
            #endregion

            /// <summary>
            /// Adds texts for command-specific status codes 9, 10, 11, 12 and 14; HartCommand131
            /// adds the same set.
            /// </summary>
            public override void InjectStatusDescription(CommandSpecificStatus status)
            {
                status.AddDescription(9, "Applied process too high");
                status.AddDescription(10, "Applied process too low");
                status.AddDescription(11, "Excess correction");
                status.AddDescription(12, "Invalid unit code");
                status.AddDescription(14, "Span too small");

            }
        }
        #endregion

        #region Команда 131

        /// <summary>
        /// Lower sensor trim (0x83), the counterpart of HartCommand130 with the same 6-byte layout.
        /// </summary>
        public class HartCommand131 : HartCommand
        {
            private PC28ModbusDevice device;

            byte channel;
            UnitsCodes unit;
            float sensorLowerTrimPoint;

            #region Конструктор
            public HartCommand131(PC28ModbusDevice device, byte channel, UnitsCodes unit,
                float sensorLowerTrimPoint) : base(0x83, device, StringsRes.Command131Description)
            {
                this.device = device;
                this.channel = channel;
                this.unit = unit;
                this.sensorLowerTrimPoint = sensorLowerTrimPoint;
            }
            #endregion

            #region Блок тела команды

            /// <summary>
            /// Same layout as HartCommand130.GetData, carrying the lower point at offset 2.
            /// </summary>
            public override byte[] GetData()
            {
                byte[] data = new byte[2 + 4];
                data[0] = channel;
                data[1] = (byte)unit;
                Converters.SetFloat(sensorLowerTrimPoint, data, 2);
                return data;
            }

            public override bool SetData(byte[] data)
            {
                if (data.Length >= 6)
                {
                    device.trimChannel = data[0];
                    device.sensorTrimPointUnit = (UnitsCodes)data[1];
                    device.sensorLowerTrimPoint = Converters.GetFloat(data, 2);
                    return true;
                }
                return false;
            }
            #endregion

            /// <summary>
            /// Same five status texts as HartCommand130, keyed by the same codes.
            /// </summary>
            public override void InjectStatusDescription(CommandSpecificStatus status)
            {
                status.AddDescription(9, "Applied process too high");
                status.AddDescription(10, "Applied process too low");
                status.AddDescription(11, "Excess correction");
                status.AddDescription(12, "Invalid unit code");
                status.AddDescription(14, "Span too small");
            }
        }
        #endregion

        #region Команда 134

        /// <summary>
        /// Command 0x86, always sent with the fixed payload below; its reply switches the cached
        /// state to ModbusMode.
        /// </summary>
        public class HartCommand134 : HartCommand
        {
            private PC28ModbusDevice device;
            /// <summary>
            /// Constant 6-byte payload. GetData returns this same array instance on every call.
            /// </summary>
            byte[] data = new byte[] { 0xD0, 0x18, 0x04, 0x20, 0, 1 };

            #region Конструктор
            public HartCommand134(PC28ModbusDevice device) : base(0x86, device,
                StringsRes.Command134Description)
            {
                this.device = device;
            }
            #endregion

            #region Блок тела команды

            public override byte[] GetData()
            {
                return data;
            }

            /// <summary>
            /// State becomes ModbusMode before the length check, and any reply of at least one byte
            /// counts as success.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                device.state = ModbusCommandsLib.State.ModbusMode;
                if (data.Length >= 1)
                {
                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion

        #region Команда 144

        /// <summary>
        /// Read of the Modbus address (0x90), with no request payload.
        /// </summary>
        public class HartCommand144 : HartCommand
        {
            private PC28ModbusDevice device;

            #region Конструктор
            public HartCommand144(PC28ModbusDevice device) : base(0x90,
                device, StringsRes.Command144Description)
            {
                this.device = device;
            }
            #endregion

            #region Блок тела команды

            /// <summary>
            /// Byte 0 replaces the cached Modbus address, which changes ModbusAddress and ToString.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 1)
                {
                    device.modbusAddress = data[0];
                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion

        #region Команда 138

        /// <summary>
        /// Undo of calibration (0x8A). It sends one UndoType byte and stores nothing from the
        /// reply.
        /// </summary>
        public class HartCommand138 : HartCommand
        {
            private PC28ModbusDevice device;
            UndoType undo;

            #region Конструктор
            public HartCommand138(PC28ModbusDevice device, UndoType undo) : base(0x8A,
                device, StringsRes.Command138Description)
            {
                this.device = device;
                this.undo = undo;
            }
            #endregion

            #region Блок тела команды

            /// <summary>
            /// The enum is byte-backed, so the cast keeps its value: UndoSensorTrim is sent as 1.
            /// </summary>
            public override byte[] GetData()
            {
                return new byte[] { (byte)undo };
            }

            /// <summary>
            /// Success only requires a non-empty reply; no device field is touched.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 1)
                {
                    return true;
                }
                return false;
            }
            #endregion

        }

        /// <summary>
        /// Byte values sent by HartCommand138.
        /// </summary>
        public enum UndoType : byte
        {
            /// <summary>
            /// Undo all defined by HART device calibration
            /// </summary>
            UndoAll = 0,
            /// <summary>
            /// Undo defined by HART device sensor adjust
            /// </summary>
            UndoSensorTrim = 1,
            /// <summary>
            /// Undo defined by HART device analog output adjust
            /// </summary>
            UndoAnalogOutputTrim = 2
        }
        #endregion

        #region Команда 143

        /// <summary>
        /// Read of the serial link settings (0x8F). It decodes the reply with the same bit map that
        /// HartCommand137 encodes.
        /// </summary>
        public class HartCommand143 : HartCommand
        {
            private PC28ModbusDevice device;

            public HartCommand143(PC28ModbusDevice device) : base(0x8F, device, StringsRes.Command143Description)
            {
                this.device = device;
            }

            /// <summary>
            /// Checks bits from the fastest rate down and keeps the first match. For example,
            /// rs_mode1 = 0x03 yields 19200, because bit 2 is tested before bit 1. When no rate bit
            /// is set, it ends with 9600.
            /// </summary>
            void Set_BaudRate(byte rs_mode1, byte rs_mode2)
            {
                if ((rs_mode1 & 32) != 0)
                {
                    device.baudRate = 115200;
                    return;
                }
                else if ((rs_mode1 & 16) != 0)
                {
                    device.baudRate = 57600;
                    return;
                }
                else if ((rs_mode1 & 8) != 0)
                {
                    device.baudRate = 38400;
                    return;
                }
                else if ((rs_mode1 & 4) != 0)
                {
                    device.baudRate = 28800;
                    return;
                }
                else if ((rs_mode1 & 2) != 0)
                {
                    device.baudRate = 19200;
                    return;
                }
                else if ((rs_mode1 & 1) != 0)
                {
                    device.baudRate = 9600;
                    return;
                }
                else if ((rs_mode2 & 128) != 0)
                {
                    device.baudRate = 4800;
                    return;
                }
                else if ((rs_mode2 & 64) != 0)
                {
                    device.baudRate = 2400;
                    return;
                }
                else if ((rs_mode2 & 32) != 0)
                {
                    device.baudRate = 1200;
                    return;
                }
                else if ((rs_mode2 & 16) != 0)
                {
                    device.baudRate = 600;
                    return;
                }
                else if ((rs_mode2 & 8) != 0)
                {
                    device.baudRate = 300;
                    return;
                }
                device.baudRate = 9600;
            }

            /// <summary>
            /// Bit 4 selects Odd and bit 2 selects None; with neither set, parity is Even, and Odd
            /// wins when both are set. Bit 1 of the same byte selects two stop bits.
            /// </summary>
            void Set_ParityAndStopBits(byte rs_mode2)
            {
                if ((rs_mode2 & 4) != 0)
                {
                    device.parity = System.IO.Ports.Parity.Odd;
                }
                else if ((rs_mode2 & 2) != 0)
                {
                    device.parity = System.IO.Ports.Parity.None;
                }
                else
                {
                    device.parity = System.IO.Ports.Parity.Even;
                }

                device.stopBits = ((rs_mode2 & 1) != 0) ? StopBits.Two : StopBits.One;
            }

            /// <summary>
            /// Only bytes 0 and 1 are decoded; byte 2 just has to be present.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 3)
                {
                    // Если пришли заводские настройки связи
                    if (data[0] == 0xFF &&
                        data[1] == 0xFF &&
                        data[2] == 0xFF)
                    {
                        device.baudRate = 9600;
                        device.parity = Parity.Even;
                        device.stopBits = StopBits.One;
                    }
                    else
                    {
                        // Byte 1 carries both the low-rate bits and the parity and stop bits, so
                        // it is passed to both decoders.
                        Set_BaudRate(data[0], data[1]);
                        Set_ParityAndStopBits(data[1]);
                    }

                    return true;
                }
                return false;
            }
        }
        #endregion

        #region Команда 145

        /// <summary>
        /// Write of a new Modbus address (0x91); the cached address changes only when the reply is
        /// parsed.
        /// </summary>
        public class HartCommand145 : HartCommand
        {
            private PC28ModbusDevice device;
            byte address;

            public HartCommand145(PC28ModbusDevice device, byte address) : base(0x91, device, StringsRes.Command145Description)
            {
                this.device = device;
                this.address = address;
            }

            #region Блок тела команды

            public override byte[] GetData()
            {
                return new byte[] { address };
            }

            /// <summary>
            /// Stores whatever address the reply reports, which may differ from the one requested.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 1)
                {
                    device.modbusAddress = data[0];
                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion

        #region Команда 146

        /// <summary>
        /// Read of the polling address (0x92), stored in the inherited poolingAddress field.
        /// </summary>
        public class HartCommand146 : HartCommand
        {
            private PC28ModbusDevice device;
            public HartCommand146(PC28ModbusDevice device) : base(0x92, device,
                StringsRes.Command146Description)
            {
                this.device = device;
            }

            #region Блок тела команды

            /// <summary>
            /// Byte 0 replaces the inherited polling address; extra bytes are ignored.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 1)
                {
                    device.poolingAddress = data[0];
                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion

        #region Команда 246

        /// <summary>
        /// Команда 246 смена пароля
        /// </summary>
        public class HartCommand246 : HartCommand
        {
            private PC28ModbusDevice device;
            /// <summary>
            /// The old and new codes are 32-bit values, sent as 4 bytes each.
            /// </summary>
            private UInt32 oldCode;
            private UInt32 newCode;

            public HartCommand246(PC28ModbusDevice device, UInt32 oldCode, UInt32 newCode)
                : base(0xF6, device, StringsRes.Command246Description)
            {
                this.device = device;
                this.oldCode = oldCode;
                this.newCode = newCode;
            }

            /// <summary>
            /// Takes the 4 bytes from BitConverter and passes them through Converters.SwapBytes
            /// before they are copied into the payload.
            /// </summary>
            private byte[] Convert(UInt32 v)
            {
                return Converters.SwapBytes(BitConverter.GetBytes(v));
            }

            #region Блок тела команды

            /// <summary>
            /// Eight bytes: the converted old code at offset 0 and the new code at offset 4.
            /// </summary>
            public override byte[] GetData()
            {
                byte[] data = new byte[4 + 4];
                Convert(oldCode).CopyTo(data, 0);
                Convert(newCode).CopyTo(data, 4);

                return data;
            }

            /// <summary>
            /// Only the length is checked; no reply value is stored on the device.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 4 + 4)
                {
                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion

        #region Команда 247

        /// <summary>
        /// Команда 247 переключения уровня защиты от записи
        /// </summary>
        public class HartCommand247 : HartCommand
        {
            private PC28ModbusDevice device;
            private UInt32 securityCode;
            /// <summary>
            /// One byte sent after the 4-byte security code; the reply's byte at the same position
            /// is cached as the write-protect code.
            /// </summary>
            private byte protectCode;

            public HartCommand247(PC28ModbusDevice device, UInt32 securityCode, byte protectCode)
                    : base(0xF7, device, StringsRes.Command247Description)
            {
                this.device = device;
                this.securityCode = securityCode;
                this.protectCode = protectCode;
            }

            private byte[] Convert(UInt32 v)
            {
                return Converters.SwapBytes(BitConverter.GetBytes(v));
            }

            #region Блок тела команды

            /// <summary>
            /// Five bytes: the converted security code at offsets 0 to 3 and protectCode at offset
            /// 4.
            /// </summary>
            public override byte[] GetData()
            {
                byte[] data = new byte[4 + 1];
                Convert(securityCode).CopyTo(data, 0);
                data[4] = protectCode;

                return data;
            }

            /// <summary>
            /// Reads byte 4 into the inherited writeProtectCode; bytes 0 to 3 are not read.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 4 + 1)
                {
                    device.writeProtectCode = data[4];
                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion

        #region ModbusCommand 0 - чтение данных от устройства

        /// <summary>
        /// Modbus function 0x03 that reads four registers starting at a register address (31 by
        /// default) to identify the device.
        /// </summary>
        public class ModbusCommand0 : HartCommand
        {
            private PC28ModbusDevice device;
            private byte _registerAddress;
            /// <summary>
            /// Fixed at four registers; nothing in this class changes it.
            /// </summary>
            private ushort _numberOfRegisters = 4;

            /// <summary>
            /// The constructor sets the device's Modbus address, so building the command retargets
            /// the device.
            /// </summary>
            public ModbusCommand0(PC28ModbusDevice device, byte deviceAddress, byte registerAddress = 31) : base(0x3, device,
                StringsRes.ModbusCommand0Description)
            {
                this.device = device;
                this.device.modbusAddress = deviceAddress;
                _registerAddress = registerAddress;
            }

            #region Блок тела команды

            /// <summary>
            /// Builds the register address and count as high byte first on a little-endian host.
            /// With the defaults, register 31 and count 4 give 00 1F 00 04.
            /// </summary>
            public override byte[] GetData()
            {
                var d = new byte[4];
                byte[] buf;
                buf = BitConverter.GetBytes((short)_registerAddress);

                d[0] = buf[1];
                d[1] = buf[0];

                buf = BitConverter.GetBytes(_numberOfRegisters);

                d[2] = buf[1];
                d[3] = buf[0];

                return d;
            }

            /// <summary>
            /// The reply parsed here starts with its byte count at index 0, followed by the
            /// register bytes.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                // State is switched before any check, so a malformed reply still marks the device
                // as in Modbus mode.
                device.state = ModbusCommandsLib.State.ModbusMode;
                if (data.Length == 0)
                {
                    return false;
                }
                // Byte 0 is the byte count of the reply. It must be at least 6, and that many
                // bytes must follow it.
                if (data.Length <= data[0])
                {
                    return false;
                }
                if (data[0] < 6)
                {
                    return false;
                }

                // Byte 2 becomes the manufacturer code and byte 3 the device type code; byte 1 is
                // not read.
                device.manufacturerIdCode = data[2];
                device.manufacuterDeviceTypeCode = data[3];
                // Reverses bytes 4 to 6 into a little-endian int with a zero top byte. For
                // example, 01 02 03 gives 0x010203, which is 66051.
                byte[] dev_id = new byte[4] { data[6], data[5], data[4], 0x0 };
                device.deviceIdNumber = BitConverter.ToInt32(dev_id, 0);

                return true;
            }
            #endregion

        }
        #endregion

        #region ModbusCommand 65 - сброс состояния устройства

        /// <summary>
        /// Modbus request 0x41 with a single zero byte. Its reply moves the device back to HART
        /// mode.
        /// </summary>
        public class ModbusCommand65 : HartCommand
        {
            private PC28ModbusDevice device;

            public ModbusCommand65(PC28ModbusDevice device) : base(0x41, device, StringsRes.ModbusCommand65Description)
            {
                this.device = device;
            }

            public override byte[] GetData()
            {
                return new byte[] { 0x0 };
            }

            /// <summary>
            /// State is set before the base parser runs, so it changes whatever the base SetData
            /// returns.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                device.state = ModbusCommandsLib.State.HartMode;
                return base.SetData(data);
            }
        }
        #endregion

        #region ModbusCommand 3 - чтение регистров от устройства

        /// <summary>
        /// Generic Modbus register read (0x03) whose raw reply bytes are kept in the device's Data
        /// array.
        /// </summary>
        public class ModbusCommand3 : HartCommand
        {
            private PC28ModbusDevice device;

            private ushort address;
            private ushort numberOfRegisters;

            public ModbusCommand3(PC28ModbusDevice device, ushort address, ushort numberOfRegisters) : base(0x3, device,
                StringsRes.ModbusCommand3Description)
            {
                this.device = device;
                this.address = address;
                this.numberOfRegisters = numberOfRegisters;
            }

            #region Блок тела команды

            /// <summary>
            /// Address and count are both sent high byte first on a little-endian host. For
            /// example, address 0x0100 and count 2 give 01 00 00 02.
            /// </summary>
            public override byte[] GetData()
            {
                // Clears the previous result when the request is built, so a failed reply leaves
                // Data empty rather than stale.
                device.data = new byte[] { };

                var d = new byte[4];
                byte[] buf;
                buf = BitConverter.GetBytes(address);

                d[0] = buf[1];
                d[1] = buf[0];

                buf = BitConverter.GetBytes(numberOfRegisters);

                d[2] = buf[1];
                d[3] = buf[0];

                return d;
            }

            /// <summary>
            /// Byte 0 is the byte count. The reply must hold at least that many bytes after it, so
            /// {3, a, b} is rejected while {2, a, b} is accepted.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length == 0 || data.Length <= data[0])
                {
                    return false;
                }
                // Copies exactly the counted bytes after byte 0 and drops anything beyond them.
                // For example, {2, a, b, x} gives Data = {a, b}.
                device.data = new byte[data[0]];
                Array.Copy(data, 1, device.data, 0, data[0]);

                return true;
            }
            #endregion

        }
        #endregion

        #region Команда 137

        /// <summary>
        /// Write of the serial link settings (0x89). Baud rate, parity and stop bits are packed
        /// into three mode bytes, and the reply is decoded the same way as in HartCommand143.
        /// </summary>
        public class HartCommand137 : HartCommand
        {
            private PC28ModbusDevice device;

            /// <summary>
            /// These initial values are always replaced by the constructor's arguments.
            /// </summary>
            int baudRate = 9600;
            Parity parity = Parity.Even;
            StopBits stopBits = StopBits.One;

            #region Конструктор
            public HartCommand137(PC28ModbusDevice device, int baudRate, Parity parity, StopBits stopBits) : base(0x89,
                device, StringsRes.Command137Description)
            {
                this.device = device;
                this.baudRate = baudRate;
                this.parity = parity;
                this.stopBits = stopBits;
            }
            #endregion

            /// <summary>
            /// Rates from 9600 up go in byte 0 as one bit each; every other rate leaves byte 0 at
            /// zero.
            /// </summary>
            byte Get_RSmode1()
            {
                switch (baudRate)
                {
                    case 115200:
                        return 32;
                    case 57600:
                        return 16;
                    case 38400:
                        return 8;
                    case 28800:
                        return 4;
                    case 19200:
                        return 2;
                    case 9600:
                        return 1;
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// Rates from 300 to 4800 set one of the top five bits; bits 4 and 2 carry parity, and
            /// bit 1 carries two stop bits. For example, 4800 with Odd parity and one stop bit
            /// gives 128 | 4 = 132.
            /// </summary>
            byte Get_RSmode2()
            {
                byte mask = 0;
                switch (baudRate)
                {
                    case 4800:
                        mask |= 128;
                        break;
                    case 2400:
                        mask |= 64;
                        break;
                    case 1200:
                        mask |= 32;
                        break;
                    case 600:
                        mask |= 16;
                        break;
                    case 300:
                        mask |= 8;
                        break;
                    default:
                        break;
                }

                // Even parity sets no bit; other parity values not listed here are also sent as no
                // bit, which a reply decodes back as Even.
                if (parity == Parity.Odd)
                {
                    mask |= 4;
                }
                else if (parity == Parity.None)
                {
                    mask |= 2;
                }

                if (stopBits == StopBits.Two)
                {
                    mask |= 1;
                }

                return mask;
            }

            /// <summary>
            /// Sets bit 0x40 only when set_default is true; GetData always passes false, so the
            /// third byte is zero.
            /// </summary>
            byte Get_RSmode3(bool set_default)
            {
                byte mask = 0;
                if (set_default)
                    mask |= 0x40;

                return mask;
            }

            /// <summary>
            /// Same decoding as HartCommand143.Set_BaudRate. A rate that Get_RSmode1 and
            /// Get_RSmode2 cannot encode, such as 14400, is sent with no rate bit, and a reply like
            /// that is read back as 9600.
            /// </summary>
            void Set_BaudRate(byte rs_mode1, byte rs_mode2)
            {
                if ((rs_mode1 & 32) != 0)
                {
                    device.baudRate = 115200;
                    return;
                }
                else if ((rs_mode1 & 16) != 0)
                {
                    device.baudRate = 57600;
                    return;
                }
                else if ((rs_mode1 & 8) != 0)
                {
                    device.baudRate = 38400;
                    return;
                }
                else if ((rs_mode1 & 4) != 0)
                {
                    device.baudRate = 28800;
                    return;
                }
                else if ((rs_mode1 & 2) != 0)
                {
                    device.baudRate = 19200;
                    return;
                }
                else if ((rs_mode1 & 1) != 0)
                {
                    device.baudRate = 9600;
                    return;
                }
                else if ((rs_mode2 & 128) != 0)
                {
                    device.baudRate = 4800;
                    return;
                }
                else if ((rs_mode2 & 64) != 0)
                {
                    device.baudRate = 2400;
                    return;
                }
                else if ((rs_mode2 & 32) != 0)
                {
                    device.baudRate = 1200;
                    return;
                }
                else if ((rs_mode2 & 16) != 0)
                {
                    device.baudRate = 600;
                    return;
                }
                else if ((rs_mode2 & 8) != 0)
                {
                    device.baudRate = 300;
                    return;
                }
                device.baudRate = 9600;
            }

            /// <summary>
            /// Same bit meanings as HartCommand143.Set_ParityAndStopBits: Odd takes precedence over
            /// None, and bit 1 selects two stop bits.
            /// </summary>
            void Set_ParityAndStopBits(byte rs_mode2)
            {
                if ((rs_mode2 & 4) != 0)
                {
                    device.parity = System.IO.Ports.Parity.Odd;
                }
                else if ((rs_mode2 & 2) != 0)
                {
                    device.parity = System.IO.Ports.Parity.None;
                }
                else
                {
                    device.parity = System.IO.Ports.Parity.Even;
                }

                if ((rs_mode2 & 1) != 0)
                {
                    device.stopBits = StopBits.Two;
                }
                else
                {
                    device.stopBits = StopBits.One;
                }
            }

            #region Блок тела команды

            /// <summary>
            /// Example: 19200 baud, no parity and two stop bits give mode bytes 2, 3 and 0.
            /// </summary>
            public override byte[] GetData()
            {
                return new byte[] { Get_RSmode1(), Get_RSmode2(), Get_RSmode3(false) };
            }

            /// <summary>
            /// The device's cached settings follow the reply, not the requested values, so a device
            /// that refuses a rate is seen as keeping its own.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 3)
                {
                    Set_BaudRate(data[0], data[1]);
                    Set_ParityAndStopBits(data[1]);
                    return true;
                }
                return false;
            }
            #endregion
        }
        #endregion

        #region Команда 139
        /// <summary>
        /// Write of the reply delay (0x8B) as a 16-bit value.
        /// </summary>
        public class HartCommand139 : HartCommand
        {
            private PC28ModbusDevice device;

            #region Доп. поля команды
            ushort delay;
            #endregion

            #region Конструктор
            public HartCommand139(PC28ModbusDevice device, ushort delay) : base(0x8B, device,
                StringsRes.Command139Description)
            {
                this.device = device;
                this.delay = delay;
            }
            #endregion

            #region Блок тела команды
            /// <summary>
            /// The two bytes of delay from BitConverter pass through Converters.SwapBytes. SetData
            /// applies the same call before ToUInt16, so writing and reading use matching byte
            /// order.
            /// </summary>
            public override byte[] GetData()
            {
                return Converters.SwapBytes(BitConverter.GetBytes(delay));
            }



            /// <summary>
            /// The whole reply array goes to SwapBytes before the first two bytes of the result are
            /// read, so this assumes a 2-byte reply.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 2)
                {
                    device.delay = BitConverter.ToUInt16(Converters.SwapBytes(data), 0);
                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion

        #region Команда 140

        /// <summary>
        /// Read of the reply delay (0x8C), with no request payload.
        /// </summary>
        public class HartCommand140 : HartCommand
        {
            private PC28ModbusDevice device;

            #region Конструктор
            public HartCommand140(PC28ModbusDevice device) : base(0x8C, device,
                StringsRes.Command140Description)
            {
                this.device = device;
            }
            #endregion

            #region Блок тела команды



            /// <summary>
            /// Same decoding as HartCommand139.SetData, storing the result in the device's private
            /// delay field.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 2)
                {
                    device.delay = BitConverter.ToUInt16(Converters.SwapBytes(data), 0);
                    return true;
                }
                return false;
            }
            #endregion

        }
        #endregion
    }
}
