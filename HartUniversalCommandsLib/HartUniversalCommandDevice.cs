/*
 * Holds the last known state of one HART field device and defines the command strategies that read
 * or change it. Each nested CommandN class keeps a reference to the device and supplies its
 * request bytes through GetData; commands that only read use the empty default. When a valid reply
 * arrives, SetData decodes the reply bytes into the device's fields and returns false if the reply
 * is shorter than the layout it reads. The transaction classes call GetData while building a frame
 * and SetData after parsing a reply, and they replace FieldDeviceStatus from each reply. Several
 * commands write the same field, so the value left is from whichever reply was processed last.
 * Address and NumberOfPreambles, which the transactions use to frame requests, come from a
 * Command0 reply; until then this class holds zeros and the default of 5.
 */
using System;
using ConvertersLib;
using HartFrameLib;

namespace HartUniversalCommandsLib
{
    /// <summary>
    /// Device model shared by the nested command strategies. The nested classes can assign the
    /// private fields directly because they are declared inside this class. Apart from
    /// FieldDeviceStatus, the public properties only have getters, so outside code sees each value
    /// as the last decoded reply left it.
    /// </summary>
    public class HartUniversalCommandDevice : CommandTransactionLib.IDevice
    {
        /// <summary>
        /// The transactions' ProcessRxFrame replaces this after every valid reply, so it reflects
        /// the most recent exchange of any command, not of one particular command.
        /// </summary>
        protected FieldDeviceStatus fieldDeviceStatus = new FieldDeviceStatus(0);
        /// <summary>
        /// HartShortCommandTransaction reads this to address short frames. It is set when a
        /// Command0 is constructed with an address, or from a Command6 reply.
        /// </summary>
        protected byte poolingAddress;
        protected byte manufacturerIdCode;
        protected byte manufacuterDeviceTypeCode;
        /// <summary>
        /// Starts at 5 so the first exchange can be framed before any reply. A Command0 reply
        /// overwrites it, and the new value then sizes both the transmit preamble and the receive
        /// buffer (48 plus this count).
        /// </summary>
        protected byte numberOfPreambles = 5;
        protected byte universalCommandRevision;
        protected byte transmitterSpecCmdRev;
        protected byte softwareRevision;
        protected byte hardwareRevision;
        protected byte deviceFunctionFlags;
        /// <summary>
        /// Command0 fills only the low 24 bits. Only those bits go into Address and into the six
        /// hex digits of ToString.
        /// </summary>
        protected int deviceIdNumber;
        /// <summary>
        /// Written by the replies to Commands 1, 3, 15, 35 and 44, so whichever of those was
        /// processed last decides the stored units.
        /// </summary>
        protected UnitsCodes pvUnitsCode;
        private float primaryVariable;
        /// <summary>
        /// Written by the replies to Commands 2, 3 and 40, so it holds whatever the last of those
        /// reported.
        /// </summary>
        protected float current;
        private float percentOfRange;
        private UnitsCodes svUnitsCode;
        private float secondVariable;
        private UnitsCodes tvUnitsCode;
        private float thirdVariable;
        private UnitsCodes fvUnitsCode;
        private float fourthVariable;
        /// <summary>
        /// One-character placeholders, each packed into a single byte, until a Command12, 13, 17 or
        /// 18 reply replaces them with the device's packed text.
        /// </summary>
        private PackedAscii message = new PackedAscii("?", 1);
        private PackedAscii tag = new PackedAscii("?", 1);
        private PackedAscii descriptor = new PackedAscii("?", 1);
        /// <summary>
        /// Holds the local time at construction until a Command13 or Command18 reply supplies the
        /// device's date. Command13 keeps the previous value when the reply's date is not valid.
        /// </summary>
        private DateTime date = DateTime.Now;
        protected uint sensorSerialNumber;
        private float upperSensorLimit;
        private float lowerSensorLimit;
        private float minimumSpan;
        private UnitsCodes sensorLimitUnitsCode;
        private byte alarmSelectCode;
        protected TransferFunctionCodes transferFunctionCode;
        protected float upperRangeValue;
        protected float lowerRangeValue;
        protected float dampingValue;
        protected byte writeProtectCode;
        private byte privateLabelDistributorCode;
        private uint finalAssemblyNumber;

        /// <summary>
        /// Field Device Status field
        /// </summary>
        public FieldDeviceStatus FieldDeviceStatus
        {
            get { return fieldDeviceStatus; }
            set { fieldDeviceStatus = value; }
        }

        /// <summary>
        /// Formats the manufacturer code as two hex digits and the device ID as six, using a
        /// pattern from the string resources. For example, code 0x26 and ID 0x12AB give "26" and
        /// "0012AB".
        /// </summary>
        public override string ToString()
        {
            return String.Format(StringRes.DeviceIDStringFormat, manufacturerIdCode.ToString("X2"), deviceIdNumber.ToString("X6"));
        }

        #region Properties for IDevice interface
        /// <summary>
        /// HART Device Address
        /// </summary>
        public byte[] Address
        {
            get
            {
                // Builds the five-byte address used in long frames: manufacturer code, device type
                // code, then the low three bytes of the device ID, most significant first. In this
                // class all of these are zero before a Command0 reply is decoded.
                var address = new byte[5];
                address[0] = ManufacturerIdentificationCode;
                address[1] = ManufacturerDeviceTypeCode;
                // BitConverter returns the bytes in machine order. On a little-endian machine, ID
                // 0x123456 gives {0x56,0x34,0x12,0x00}, so the next three lines write 0x12, 0x34,
                // 0x56; the top byte is never used.
                var idBytes = BitConverter.GetBytes(DeviceIdNumber);
                address[2] = idBytes[2];
                address[3] = idBytes[1];
                address[4] = idBytes[0];
                return address;
            }
        }

        /// <summary>
        /// HART Polling Address
        /// </summary>
        public byte PollingAddress
        {
            get { return poolingAddress; }
        }


        /// <summary>
        /// Manufacturer Identification Code
        /// </summary>
        public byte ManufacturerIdentificationCode
        {
            get { return manufacturerIdCode; }
        }

        /// <summary>
        /// Manufacturer Device Type Code
        /// </summary>
        public byte ManufacturerDeviceTypeCode
        {
            get { return manufacuterDeviceTypeCode; }
        }

        /// <summary>
        /// Number of Preambles that master must send before every command
        /// </summary>
        public byte NumberOfPreambles
        {
            get { return numberOfPreambles; }
        }

        /// <summary>
        /// Universal Command Specification revision level
        /// </summary>
        public byte UniversalCommandRevision
        {
            get { return universalCommandRevision; }
        }

        /// <summary>
        /// Transmitter Specific Command Specification revision level
        /// </summary>
        public byte TransmitterSpecificCmdRevision
        {
            get { return transmitterSpecCmdRev; }
        }

        /// <summary>
        /// Software Revisin Level
        /// </summary>
        public byte SoftwareRevision
        {
            get { return softwareRevision; }
        }

        /// <summary>
        /// Hardware Revision Level
        /// </summary>
        public byte HardwareRevision
        {
            get { return hardwareRevision; }
        }

        /// <summary>
        /// Device Function Flags
        /// </summary>
        public byte DeviceFunctionFlags
        {
            get { return deviceFunctionFlags; }
        }

        /// <summary>
        /// Device ID Number
        /// </summary>
        public int DeviceIdNumber
        {
            get { return deviceIdNumber; }
        }

        /// <summary>
        /// Primary Variable Units Code
        /// </summary>
        public UnitsCodes PVUnitsCode
        {
            get { return pvUnitsCode; }
        }

        /// <summary>
        /// Primary Variable Value
        /// </summary>
        public float PrimaryVariable
        {
            get { return primaryVariable; }
        }

        /// <summary>
        /// Analog output current value [mA]
        /// </summary>
        public float Current
        {
            get { return current; }
        }

        /// <summary>
        /// Percent of Range value [%]
        /// </summary>
        public float PercentOfRange
        {
            get { return percentOfRange; }
        }

        /// <summary>
        /// Secondary Variable Units Code
        /// </summary>
        public UnitsCodes SVUnitsCode
        {
            get { return svUnitsCode; }
        }

        /// <summary>
        /// Secondary Variable value
        /// </summary>
        public float SecondVariable
        {
            get { return secondVariable; }
        }

        /// <summary>
        /// Tertiary Variable Units Code
        /// </summary>
        public UnitsCodes TVUnitsCode
        {
            get { return tvUnitsCode; }
        }

        /// <summary>
        /// Tertiary Variable Value
        /// </summary>
        public float ThirdVariable
        {
            get { return thirdVariable; }
        }

        /// <summary>
        /// Fourth Variable Units Code
        /// </summary>
        public UnitsCodes FVUnitsCode
        {
            get { return fvUnitsCode; }
        }

        /// <summary>
        /// Fourth Variable Value
        /// </summary>
        public float FourthVariable
        {
            get { return fourthVariable; }
        }

        /// <summary>
        /// Instrument Message field
        /// </summary>
        public PackedAscii Message
        {
            get { return message; }
        }

        /// <summary>
        /// Instrument Tag field
        /// </summary>
        public PackedAscii Tag
        {
            get { return tag; }
        }

        /// <summary>
        /// Sensor Descriptor field
        /// </summary>
        public PackedAscii Descriptor
        {
            get { return descriptor; }
        }

        /// <summary>
        /// Installation Date
        /// </summary>
        public DateTime Date
        {
            get { return date; }
        }

        /// <summary>
        /// Sensor Serial Number field
        /// </summary>
        public uint SensorSerialNumber
        {
            get { return sensorSerialNumber; }
        }

        /// <summary>
        /// Upper Sensor Limit
        /// </summary>
        public float UpperSensorLimit
        {
            get { return upperSensorLimit; }
        }

        /// <summary>
        /// Lower Sensor Limit
        /// </summary>
        public float LowerSensorLimit
        {
            get { return lowerSensorLimit; }
        }

        /// <summary>
        /// Minimum Span Limit
        /// </summary>
        public float MinimumSpan
        {
            get { return minimumSpan; }
        }

        /// <summary>
        /// Units for Upper Sensor Limit,  Lower Sensor Limit, and Minimum Span
        /// </summary>
        public UnitsCodes SensorLimitUnitsCode
        {
            get { return sensorLimitUnitsCode; }
        }

        /// <summary>
        /// Alarm Select Code field
        /// </summary>
        public byte AlarmSelectCode
        {
            get { return alarmSelectCode; }
        }

        /// <summary>
        /// Transfer Function code field
        /// </summary>
        public TransferFunctionCodes TransferFunctionCode
        {
            get { return transferFunctionCode; }
        }

        /// <summary>
        /// PV Upper Range Value 
        /// </summary>
        public float UpperRangeValue
        {
            get { return upperRangeValue; }
        }

        /// <summary>
        /// PV Lower Range Value
        /// </summary>
        public float LowerRangeValue
        {
            get { return lowerRangeValue; }
        }

        /// <summary>
        /// PV Damping Value
        /// </summary>
        public float DampingValue
        {
            get { return dampingValue; }
        }

        /// <summary>
        /// Write Protect Code field
        /// </summary>
        public byte WriteProtectCode
        {
            get { return writeProtectCode; }
        }

        /// <summary>
        /// Private-Label Distributor Code field
        /// </summary>
        public byte PrivateLabelDistributorCode
        {
            get { return privateLabelDistributorCode; }
        }

        /// <summary>
        /// Final Assemby Number field
        /// </summary>
        public uint FinalAssemblyNumber
        {
            get { return finalAssemblyNumber; }
        }
        #endregion

        #region Command handlers
        /// <summary>
        /// This command requests the values of the device revision parameters and stores them.
        /// </summary>
        public class Command0 : HartCommand
        {
            /// <summary>
            /// Stores poolAddress on the device at construction, before any frame is built. A
            /// short-frame transaction created afterwards therefore sends this request to that
            /// polling address.
            /// </summary>
            public Command0(HartUniversalCommandDevice device, byte poolAddress)
                : base(0, device, StringRes.Command0Description)
            {
                this.device.poolingAddress = poolAddress;
            }

            /// <summary>
            /// Leaves the device's polling address unchanged. This suits long frames, or a device
            /// whose polling address is already set.
            /// </summary>
            public Command0(HartUniversalCommandDevice device)
                : base(0, device, StringRes.Command0Description)
            {
            }

            /// <summary>
            /// Decodes the identity block: bytes 1 to 8 go into single-byte fields, and bytes 9 to
            /// 11 are a big-endian 24-bit device ID. Byte 0 is not read. A reply shorter than 12
            /// bytes leaves every field unchanged and returns false.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 12)
                {
                    device.manufacturerIdCode = data[1];
                    device.manufacuterDeviceTypeCode = data[2];
                    device.numberOfPreambles = data[3];
                    device.universalCommandRevision = data[4];
                    device.transmitterSpecCmdRev = data[5];
                    device.softwareRevision = data[6];
                    device.hardwareRevision = data[7];
                    device.deviceFunctionFlags = data[8];
                    // Reverses the three ID bytes and adds a zero high byte so BitConverter can
                    // read them as a little-endian Int32. For example, reply bytes 0x12, 0x34,
                    // 0x56 become {0x56,0x34,0x12,0x00}, giving ID 0x123456; the zero top byte
                    // keeps the result non-negative.
                    var buffer =
                        new[] {
                            data[11],
                            data[10],
                            data[9],
                            (byte) 0
                        };
                    device.deviceIdNumber = BitConverter.ToInt32(buffer, 0);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This command reads the value of the primary variable, and stores it.
        /// </summary>
        public class Command1 : HartCommand
        {
            public Command1(HartUniversalCommandDevice device)
                : base(1, device, StringRes.Command1Description)
            {
            }

            /// <summary>
            /// Byte 0 is the units code and bytes 1 to 4 are the PV float, hence the five-byte
            /// minimum.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 5)
                {
                    device.pvUnitsCode = (UnitsCodes) data[0];
                    device.primaryVariable = Converters.GetFloat(data, 1);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This command reads the 32-character user message, and stores it.
        /// </summary>
        public class Command12 : HartCommand
        {
            public Command12(HartUniversalCommandDevice device)
                : base(12, device, StringRes.Command12Description)
            {
            }

            /// <summary>
            /// Copies the whole reply array as the packed message, not just its first 24 bytes.
            /// Twenty-four packed bytes unpack to 32 characters (24 × 8 / 6).
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 24)
                {
                    device.message = new PackedAscii(data);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This command reads the tag, the descriptor and the date, and stores them.
        /// </summary>
        public class Command13 : HartCommand
        {
            public Command13(HartUniversalCommandDevice device)
                : base(13, device, StringRes.Command13Description)
            {
            }

            /// <summary>
            /// Layout: 6 packed bytes of tag (8 characters), 12 packed bytes of descriptor (16
            /// characters), then day, month and year offset at bytes 18 to 20, 21 bytes in all.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 21)
                {
                    // Tag and descriptor stay in packed form; calling ToString on them unpacks the
                    // text.
                    device.tag = new PackedAscii(data, 0, 6);
                    device.descriptor = new PackedAscii(data, 6, 12);
                    // The date is stored as day, month, then the year minus 1900. A date that is
                    // not set, such as day or month 0, leaves the date as it was.
                    if (data[19] >= 1 && data[19] <= 12 && data[18] >= 1 && data[18] <= DateTime.DaysInMonth(data[20] + 1900, data[19]))
                        device.date = new DateTime(data[20] + 1900, data[19], data[18]);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This command reads the transmitter sensor information and stores it.
        /// </summary>
        public class Command14 : HartCommand
        {
            public Command14(HartUniversalCommandDevice device)
                : base(14, device, StringRes.Command14Description)
            {
            }

            /// <summary>
            /// The serial number is a big-endian 24-bit value in bytes 0 to 2, the units byte is at
            /// 3, and three floats sit at 4, 8 and 12, so 16 bytes are needed.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 16)
                {
                    var buffer =
                        new[]
                            {
                                data[2],
                                data[1],
                                data[0],
                                (byte) 0
                            };
                    // The zero fourth byte keeps the Int32 non-negative, so the cast to uint keeps
                    // the value; the largest possible value is 0xFFFFFF.
                    device.sensorSerialNumber = (uint) BitConverter.ToInt32(buffer, 0);
                    device.sensorLimitUnitsCode = (UnitsCodes) data[3];
                    device.upperSensorLimit = Converters.GetFloat(data, 4);
                    device.lowerSensorLimit = Converters.GetFloat(data, 8);
                    device.minimumSpan = Converters.GetFloat(data, 12);
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// This command reads and stores the current output information.
        /// </summary>
        public class Command15 : HartCommand
        {
            public Command15(HartUniversalCommandDevice device)
                : base(15, device, StringRes.Command15Description)
            {
            }

            public override bool SetData(byte[] data)
            {
                // Bytes 0 to 2 are alarm select, transfer function and units. The floats at 3, 7
                // and 11 are upper range, lower range and damping. Bytes 15 and 16 are the
                // write-protect and distributor codes, so 17 bytes are needed.
                if (data.Length >= 17)
                {
                    device.alarmSelectCode = data[0];
                    device.transferFunctionCode = (TransferFunctionCodes) data[1];
                    device.pvUnitsCode = (UnitsCodes) data[2];
                    device.upperRangeValue = Converters.GetFloat(data, 3);
                    device.lowerRangeValue = Converters.GetFloat(data, 7);
                    device.dampingValue = Converters.GetFloat(data, 11);
                    device.writeProtectCode = data[15];
                    device.privateLabelDistributorCode = data[16];
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This command reads the final assembly number, and stores it.
        /// </summary>
        public class Command16 : HartCommand
        {
            public Command16(HartUniversalCommandDevice device)
                : base(16, device, StringRes.Command16Description)
            {
            }

            public override bool SetData(byte[] data)
            {
                // Same big-endian 24-bit layout as the Command19 reply. For example, bytes 0x01,
                // 0x02, 0x03 become 0x010203.
                if (data.Length >= 3)
                {
                    var buffer =
                        new[]
                            {
                                data[2],
                                data[1],
                                data[0],
                                (byte) 0
                            };
                    device.finalAssemblyNumber = BitConverter.ToUInt32(buffer, 0);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This command writes the 32-character user message.
        /// </summary>
        public class Command17 : HartCommand
        {
            private readonly PackedAscii message;

            public Command17(HartUniversalCommandDevice device, string message)
                : base(17, device, StringRes.Command17Description)
            {
                // Pads with spaces or truncates to 32 characters and upper-cases the text before
                // packing. That gives the 24-byte request (32 × 6 / 8).
                this.message = new PackedAscii(message, 32);
            }

            public Command17(HartUniversalCommandDevice device, PackedAscii message)
                : base(17, device, StringRes.Command17Description)
            {
                // Uses the given packed buffer as it is, so its length sets the request length.
                this.message = message;
            }

            /// <summary>
            /// Returns the packed buffer itself rather than a copy.
            /// </summary>
            public override byte[] GetData()
            {
                return message.Buffer;
            }

            public override bool SetData(byte[] data)
            {
                // Stores the device's echo exactly as Command12 stores a read, so the stored
                // message is the one the device returned.
                if (data.Length >= 24)
                {
                    device.message = new PackedAscii(data);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This command writes the 8-character tag, the 16-character descriptor and the date.
        /// </summary>
        public class Command18 : HartCommand
        {
            private readonly PackedAscii tag;
            private readonly PackedAscii descriptor;
            private readonly DateTime date;

            public Command18(HartUniversalCommandDevice device, string tag, string descriptor, DateTime date)
                : base(18, device, StringRes.Command18Description)
            {
                // Eight characters pack into 6 bytes and sixteen into 12, which matches the
                // offsets GetData copies them to.
                this.tag = new PackedAscii(tag, 8);
                this.descriptor = new PackedAscii(descriptor, 16);
                this.date = date;
            }

            public Command18(HartUniversalCommandDevice device, PackedAscii tag, PackedAscii descriptor, DateTime date)
                : base(18, device, StringRes.Command18Description)
            {
                this.tag = tag;
                this.descriptor = descriptor;
                this.date = date;
            }

            /// <summary>
            /// Assembles the 21-byte request in the same layout Command13 reads: tag at 0,
            /// descriptor at 6, then day, month and year minus 1900.
            /// </summary>
            public override byte[] GetData()
            {
                var ret = new byte[21];
                tag.Buffer.CopyTo(ret, 0);
                descriptor.Buffer.CopyTo(ret, 6);
                ret[18] = (byte) date.Day;
                ret[19] = (byte) date.Month;
                // The byte cast keeps only the low eight bits of the offset, so only years 1900 to
                // 2155 are represented exactly.
                ret[20] = (byte) (date.Year - 1900);
                return ret;
            }

            /// <summary>
            /// Decodes the echoed request with the same offsets GetData writes and Command13 reads.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 21)
                {
                    device.tag = new PackedAscii(data, 0, 6);
                    device.descriptor = new PackedAscii(data, 6, 12);
                    device.date = new DateTime(data[20] + 1900, data[19], data[18]);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This command writes the final assembly number.
        /// </summary>
        public class Command19 : HartCommand
        {
            private readonly uint finalAssemblyNumber;

            public Command19(HartUniversalCommandDevice device, uint finalAssemblyNumber)
                : base(19, device, StringRes.Command19Description)
            {
                this.finalAssemblyNumber = finalAssemblyNumber;
            }
            
            /// <summary>
            /// Sends only the low three bytes of the number, most significant first. On a
            /// little-endian machine, 0x00A1B2C3 gives 0xA1, 0xB2, 0xC3; anything in the top byte
            /// is not sent.
            /// </summary>
            public override byte[] GetData()
            {
                var arr = BitConverter.GetBytes(finalAssemblyNumber);
                return new[]
                           {
                               arr[2],
                               arr[1],
                               arr[0]
                           };
            }

            /// <summary>
            /// Decodes the echoed number with the same 24-bit layout Command16 reads.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 3)
                {
                    var buffer =
                        new[]
                            {
                                data[2],
                                data[1],
                                data[0],
                                (byte) 0
                            };
                    device.finalAssemblyNumber = BitConverter.ToUInt32(buffer, 0);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This command reads analog output and percent of range, and stores them.
        /// </summary>
        public class Command2 : HartCommand
        {
            public Command2(HartUniversalCommandDevice device)
                : base(2, device, StringRes.Command2Description)
            {
            }

            /// <summary>
            /// Two consecutive floats: the loop current in mA at offset 0 and the percent of range
            /// at offset 4.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 8)
                {
                    device.current = Converters.GetFloat(data, 0);
                    device.percentOfRange = Converters.GetFloat(data, 4);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This command reads the values of the four complementary variables and stores them.
        /// </summary>
        public class Command3 : HartCommand
        {
            public Command3(HartUniversalCommandDevice device)
                : base(3, device, StringRes.Command3Description)
            {
            }

            public override bool SetData(byte[] data)
            {
                // Current float at 0, then four groups of a units byte followed by a float, at
                // 4/5, 9/10, 14/15 and 19/20. The last float ends at byte 23, hence 24 bytes.
                if (data.Length >= 24)
                {
                    device.current = Converters.GetFloat(data, 0);
                    device.pvUnitsCode = (UnitsCodes) data[4];
                    device.primaryVariable = Converters.GetFloat(data, 5);
                    device.svUnitsCode = (UnitsCodes) data[9];
                    device.secondVariable = Converters.GetFloat(data, 10);
                    device.tvUnitsCode = (UnitsCodes) data[14];
                    device.thirdVariable = Converters.GetFloat(data, 15);
                    device.fvUnitsCode = (UnitsCodes) data[19];
                    device.fourthVariable = Converters.GetFloat(data, 20);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This command changes the value of the PV damping setting and sets the value in accordance with the new value.
        /// </summary>
        public class Command34 : HartCommand
        {
            private readonly float dampingValue;

            public Command34(HartUniversalCommandDevice device, float dampingValue)
                : base(34, device, StringRes.Command34Description)
            {
                this.dampingValue = dampingValue;
            }

            /// <summary>
            /// Encodes the requested damping as one four-byte float using Converters.SetFloat.
            /// </summary>
            public override byte[] GetData()
            {
                var ret = new byte[4];
                Converters.SetFloat(dampingValue, ret, 0);
                return ret;
            }

            /// <summary>
            /// Stores the damping value returned in the reply, not the value this command
            /// requested.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                // GetFloat reads four bytes starting at offset 0.
                if (data.Length >= 4)
                {
                    device.dampingValue = Converters.GetFloat(data, 0);
                    return true;
                }
                return false;
            }

            //statuses
            public override void InjectStatusDescription(HartFrameLib.CommandSpecificStatus status)
            {
                // Registers the text for command-specific status code 8 so that the transaction's
                // SetCommandStatus can attach it.
                status.AddDescription(8, StringRes.Command34Status8Description);
            }

        }


        /// <summary>
        /// This command clears PV in fault.
        /// </summary>
        public class Command38 : HartCommand
        {
            /// <summary>
            /// Uses the base behaviour: an empty request, and a reply accepted without reading any
            /// bytes.
            /// </summary>
            public Command38(HartUniversalCommandDevice device)
                : base(38, device, StringRes.Command38Description)
            {
            }
        }

        /// <summary>
        /// This command initiates the performance of a transmitter performance self verification.
        /// </summary>
        public class Command42 : HartCommand
        {
            /// <summary>
            /// Uses the base behaviour: no request data, and any reply accepted without touching
            /// the device fields.
            /// </summary>
            public Command42(HartUniversalCommandDevice device)
                : base(42, device, StringRes.Command42Description)
            {
            }
        }

        /// <summary>
        /// This command forces the value of the PV to zero.
        /// </summary>
        public class Command43 : HartCommand
        {
            public Command43(HartUniversalCommandDevice device)
                : base(43, device, StringRes.Command43Description)
            {
            }

            /// <summary>
            /// Registers texts for status codes 9 and 10. No other command-specific codes get a
            /// description here.
            /// </summary>
            public override void InjectStatusDescription(HartFrameLib.CommandSpecificStatus status)
            {
                status.AddDescription(9, StringRes.Command36Status9Description);
                status.AddDescription(10, StringRes.Command36Status10Description);
            }
        }


        /// <summary>
        /// This command selects new units-of-measure for the primary variable.
        /// </summary>
        public class Command44 : HartCommand
        {
            private readonly UnitsCodes unitCodes;

            /// <summary>
            /// The requested units are kept only to build the request; the device field changes
            /// only when the reply is decoded.
            /// </summary>
            public Command44(HartUniversalCommandDevice device, UnitsCodes unitCodes)
                : base(44, device, StringRes.Command44Description)
            {
                this.unitCodes = unitCodes;
            }

            /// <summary>
            /// A single request byte: the units code cast to a byte.
            /// </summary>
            public override byte[] GetData()
            {
                return new[] {(byte) unitCodes};
            }

            /// <summary>
            /// Stores the units from the reply, not the requested unitCodes.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 1)
                {
                    device.pvUnitsCode = (UnitsCodes) data[0];
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// This command writes the sensor serial number.
        /// </summary>
        public class Command49 : HartCommand
        {
            private readonly uint sensorSerialNumber;

            public Command49(HartUniversalCommandDevice device, uint sensorSerialNumber)
                : base(49, device, StringRes.Command49Description)
            {
                this.sensorSerialNumber = sensorSerialNumber;
            }

            /// <summary>
            /// Same three-byte, most-significant-first encoding as Command19; the top byte of the
            /// serial number is not sent.
            /// </summary>
            public override byte[] GetData()
            {
                var arr = BitConverter.GetBytes(sensorSerialNumber);
                return new[]
                           {
                               arr[2],
                               arr[1],
                               arr[0]
                           };
            }

            /// <summary>
            /// Decodes the echoed serial number with the layout Command14 uses for bytes 0 to 2.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 3)
                {
                    var buffer =
                        new[]
                            {
                                data[2],
                                data[1],
                                data[0],
                                (byte) 0
                            };
                    // The zero high byte keeps the Int32 non-negative, so the cast to uint keeps
                    // the 24-bit value.
                    device.sensorSerialNumber = (uint) BitConverter.ToInt32(buffer, 0);
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This command writes the polling address of the device.
        /// </summary>
        public class Command6 : HartCommand
        {
            private readonly byte poolAddress;

            /// <summary>
            /// The new address is only sent from GetData; the device's stored polling address
            /// changes only when the reply is decoded.
            /// </summary>
            public Command6(HartUniversalCommandDevice device, byte poolAddress)
                : base(6, device, StringRes.Command6Description)
            {
                this.poolAddress = poolAddress;
            }

            public override byte[] GetData()
            {
                return new[] {poolAddress};
            }

            public override bool SetData(byte[] data)
            {
                if (data.Length >= 1)
                {
                    // From here on, HartShortCommandTransaction frames later requests with the new
                    // address.
                    device.poolingAddress = data[0];
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// This commands allows the user to change the units code for pv and the
        /// upper and lower range values assigned to this code.
        /// </summary>
        public class Command35 : HartCommand
        {
            private readonly UnitsCodes unitsCode;
            private readonly float upperRangeValue;
            private readonly float lowerRangeValue;

            public Command35(HartUniversalCommandDevice device, UnitsCodes unitsCode, float upperRangeValue,
                             float lowerRangeValue)
                : base(35, device, StringRes.Command35Description)
            {
                this.unitsCode = unitsCode;
                this.upperRangeValue = upperRangeValue;
                this.lowerRangeValue = lowerRangeValue;
            }

            /// <summary>
            /// Nine bytes: units code at 0, upper range float at 1 and lower range float at 5, with
            /// upper before lower.
            /// </summary>
            public override byte[] GetData()
            {
                var ret = new byte[9];
                ret[0] = (byte) unitsCode;
                Converters.SetFloat(upperRangeValue, ret, 1);
                Converters.SetFloat(lowerRangeValue, ret, 5);
                return ret;
            }

            public override bool SetData(byte[] data)
            {
                if (data.Length >= 9)
                {
                    // Only the units and the two range values are written; damping and transfer
                    // function keep whatever Command15 last stored.
                    device.pvUnitsCode = (UnitsCodes) data[0];
                    device.upperRangeValue = Converters.GetFloat(data, 1);
                    device.lowerRangeValue = Converters.GetFloat(data, 5);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Registers texts for command-specific status codes 9 through 14.
            /// </summary>
            public override void InjectStatusDescription(HartFrameLib.CommandSpecificStatus status)
            {
                status.AddDescription(9, StringRes.Command35Status9Description);
                status.AddDescription(10, StringRes.Command35Status10Description);
                status.AddDescription(11, StringRes.Command35Status11Description);
                status.AddDescription(12, StringRes.Command35Status12Description);
                status.AddDescription(13, StringRes.Command35Status13Description);
                status.AddDescription(14, StringRes.Command35Status14Description);
            }
        }

        /// <summary>
        /// This command instructs the device to enter one of its current modes.
        /// </summary>
        public class Command40 : HartCommand
        {
            readonly float _fixedCurrent;


            /// <summary>
            /// The fixed current is kept only for the request; the device's current field is set
            /// from the reply.
            /// </summary>
            public Command40(HartUniversalCommandDevice device, float fixedCurrent)
                : base(40, device, StringRes.Command40Description)
            {
                _fixedCurrent = fixedCurrent;
            }

            /// <summary>
            /// Encodes the requested fixed current as one four-byte float.
            /// </summary>
            public override byte[] GetData()
            {
                var data = new byte[4];
                Converters.SetFloat(_fixedCurrent, data, 0);
                return data;
            }

            public override bool SetData(byte[] data)
            {
                if (data.Length >= 4)
                {
                    // Stores the current reported in the reply into the same field that Commands 2
                    // and 3 fill.
                    device.current = Converters.GetFloat(data, 0);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Registers the description for command-specific status code 11.
            /// </summary>
            public override void InjectStatusDescription(HartFrameLib.CommandSpecificStatus status)
            {
                status.AddDescription(11, StringRes.Command40Status11Description);
            }
        }

        /// <summary>
        /// This command instructs the device to change the current trim gain
        /// to precisely match a known external output current.
        /// </summary>
        public class Command45 : HartCommand
        {
            readonly float _current;

            public Command45(HartUniversalCommandDevice device, float current)
                : base(45, device, StringRes.Command45Description)
            {
                _current = current;
            }

            /// <summary>
            /// Encodes the externally measured current as one four-byte float.
            /// </summary>
            public override byte[] GetData()
            {
                var ret = new byte[4];
                Converters.SetFloat(_current, ret, 0);
                return ret;
            }

            /// <summary>
            /// Only checks the reply length; the echoed current is not stored on the device.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                return data.Length >= 4;
            }

            public override void InjectStatusDescription(HartFrameLib.CommandSpecificStatus status)
            {
                status.AddDescription(8, "Undefined");
                status.AddDescription(9, "Not in proper current mode");
                status.AddDescription(11, StringRes.Command40Status11Description);
            }
        }

        /// <summary>
        /// This command instructs the device to change the current trim offset
        /// to precisely match a known external output current.
        /// </summary>
        public class Command46 : HartCommand
        {
            readonly float _current;

            public Command46(HartUniversalCommandDevice device, float current)
                : base(46, device, StringRes.Command46Description)
            {
                _current = current;
            }

            /// <summary>
            /// Encodes the externally measured current as one four-byte float, the same layout
            /// Command45 uses.
            /// </summary>
            public override byte[] GetData()
            {
                var ret = new byte[4];
                Converters.SetFloat(_current, ret, 0);
                return ret;
            }

            /// <summary>
            /// Only checks that the reply holds at least four bytes; no device field is changed.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                return data.Length >= 4;
            }

            public override void InjectStatusDescription(HartFrameLib.CommandSpecificStatus status)
            {
                status.AddDescription(8, "Undefined");
                status.AddDescription(9, "Not in proper current mode");
                status.AddDescription(11, StringRes.Command40Status11Description);
            }
        }

        /// <summary>
        /// This command sets the transfer function of the device to square root or linear.
        /// </summary>
        public class Command47 : HartCommand
        {
            private readonly TransferFunctionCodes functionCodes;

            public Command47(HartUniversalCommandDevice device, TransferFunctionCodes functionCodes)
                : base(47, device, StringRes.Command47Description)
            {
                this.functionCodes = functionCodes;
            }

            /// <summary>
            /// A single request byte holding the transfer function code.
            /// </summary>
            public override byte[] GetData()
            {
                return new[] {(byte) functionCodes};
            }

            /// <summary>
            /// Stores the code from the reply into the same field that Command15 fills.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                if (data.Length >= 1)
                {
                    device.transferFunctionCode = (TransferFunctionCodes) data[0];
                    return true;
                }
                return false;
            }
        }
        #endregion

    }
}
