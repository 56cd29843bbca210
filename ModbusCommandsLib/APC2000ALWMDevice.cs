/*
 * Models a device reached over Modbus and carries three nested commands that talk to it.
 * ModbusCommand104 sends one action byte. ModbusCommand105 sends a new address byte.
 * ModbusCommand43 reads device identification and copies the returned text objects into the
 * device's read-only properties. Each command's SetData is called with the reply data and first
 * switches the device state to ModbusMode. ToString then builds its label from that state and from
 * the identification strings.
 */
using System;
using System.ComponentModel;
using CommandTransactionLib;
using CommonsLib;
using ModbusFrameLib;

namespace ModbusCommandsLib
{
    public class APC2000ALWMDevice : PC28ModbusDevice
    {       
        public override string ToString()
        {
            // In HartMode the label starts with the config-mode text, otherwise with the Address
            // resource followed by the number. Vendor, product, and revision are each appended
            // with " - " only when they are non-empty.
            var retVal = (State == State.HartMode)? StringsRes.InConfigMode: StringsRes.Address + ModbusAddress;

            if (!string.IsNullOrEmpty(Vendor))
                retVal += " - " + Vendor;
            // Either field being set is enough; an empty ProductName gives way to ProductCode.
            if (!string.IsNullOrEmpty(ProductName) || !string.IsNullOrEmpty(ProductCode))
                retVal += " - " + (string.IsNullOrEmpty(ProductName) ? ProductCode : ProductName);
            if (!string.IsNullOrEmpty(Revision))
                retVal += " - " + Revision;

            return retVal;
        }

        public APC2000ALWMDevice(byte address) : base(address)
        {
        }

        /// <summary>
        /// These setters are private, but nested ModbusCommand43 can still assign them because
        /// nested types can reach private members. ModbusCommand43.SetData is the only code here
        /// that fills them.
        /// </summary>
        public string Vendor { get; private set; }

        public string ProductCode { get; private set; }

        public string Revision { get; private set; }

        public string ProductName { get; private set; }

        public string ModelName { get; private set; }

        public string VendorUrl { get; private set; }

        /// <summary>
        /// The underlying type is byte, so a member casts directly to the single action byte that
        /// ModbusCommand104 takes.
        /// </summary>
        public enum Actions : byte
        {
            [ConvertersLib.LocalDescription("Zerowanie", "pl")]
            [Description("Zeroing")]
            ZeroingPressure = 0,

            [ConvertersLib.LocalDescription("Ustaw WP", "pl")]
            [Description("Set WP")]
            SetWriteProtection = 253,

            [ConvertersLib.LocalDescription("Usuń WP", "pl")]
            [Description("Remove WP")]
            RemoveWriteProtection = 254,

            [ConvertersLib.LocalDescription("Reset", "pl")]
            [Description("Hot reset")]
            HotReset = 255
        }

        /// <summary>
        /// Sends function code 104 with a one-byte payload.
        /// </summary>
        public class ModbusCommand104 : HartUniversalCommandsLib.HartCommand
        {
            private PC28ModbusDevice _device;
            readonly byte _action;

            public ModbusCommand104(APC2000ALWMDevice device, byte action)
                : base(104, device, "Perform action")
            {
                _device = device;
                _action = action;
            }

            public override byte[] GetData()
            {
                return new[] { _action };
            }

            public override bool SetData(byte[] data)
            {
                // The reply content is ignored, so any reply that reaches SetData counts as
                // success.
                _device.state = State.ModbusMode;
                return true;
            }
        }

        public class ModbusCommand105 : HartUniversalCommandsLib.HartCommand
        {
            private PC28ModbusDevice device;
            readonly byte _newAddress;

            public ModbusCommand105(APC2000ALWMDevice device, byte newAddress)
                : base(105, device, "Set temp device address")
            {
                this.device = device;
                _newAddress = newAddress;
                // The device address is cleared to 0 when the command object is created, not when
                // it is sent.
                this.device.modbusAddress = 0;
            }

            public override byte[] GetData()
            {
                return new[] { _newAddress };
            }

            public override bool SetData(byte[] data)
            {
                device.state = State.ModbusMode;
                return true;
            }
        }

        public class ModbusCommand43 : HartUniversalCommandsLib.HartCommand
        {
            public byte DeviceAddress { get; private set; }

            private APC2000ALWMDevice device;

            public ModbusCommand43(APC2000ALWMDevice device) : base(43, device, "Read Device Identification")
            {
                this.device = device;
            }

            public override byte[] GetData()
            {
                return new byte[]
                {
                    14, //MEI type
                    1,  //read device id code = basic device identification
                    0   //object id requested
                };
            }

            /// <summary>
            /// The state is switched before validation, so even a rejected reply leaves the device
            /// in ModbusMode. Reply layout: [0] MEI type, [1] read code, [2] conformity, [3]
            /// more-follows, [4] next object id, [5] object count, then the objects from index 6.
            /// </summary>
            public override bool SetData(byte[] data)
            {
                device.state = State.ModbusMode;

                if (data.Length < 6 || data[0] != 14) //Not MEI type, CANopen or unable to provide data
                    return false;

                this.ReadDeviceIdCode = data[1];
                this.ConformityLevel = data[2];
                this.MoreFollows = data[3];
                this.NextObjectId = data[4];
                this.NumberOfObjects = data[5];

                this.Objects = new DataObject[this.NumberOfObjects];

                try
                {
                    // Each object takes id, length and value bytes, so the next one starts
                    // length+2 further on. For example, an object at 6 with length 3 puts the next
                    // one at 11.
                    int i = 6;
                    for (int j = 0; j < this.NumberOfObjects; j++)
                    {
                        DataObject o = new DataObject(data, i);
                        i = i + o.ObjectLength + 2;
                        this.Objects[j] = o;
                    }

                    // Objects are taken by position, not by ObjectId. With fewer than three
                    // objects, an IndexOutOfRangeException goes to the catch below and the method
                    // returns false. Positions 3 to 5 are optional and fall back to null.
                    device.Vendor = this.Objects[0].ToString();
                    device.ProductCode = this.Objects[1].ToString();
                    device.Revision = this.Objects[2].ToString();
                    device.VendorUrl = (this.NumberOfObjects > 3) ? this.Objects[3].ToString() : null;
                    device.ProductName = (this.NumberOfObjects > 4) ? this.Objects[4].ToString() : null;
                    device.ModelName = (this.NumberOfObjects > 5) ? this.Objects[5].ToString() : null;

                    return true;
                }
                catch (IndexOutOfRangeException)
                {
                    return false;
                }
                catch (ArgumentException)
                {
                    // An object longer than the bytes received.
                    return false;
                }
            }

            public byte NumberOfObjects { get; private set; }

            public byte NextObjectId { get; private set; }

            public byte MoreFollows { get; private set; }

            public byte ConformityLevel { get; private set; }

            public byte ReadDeviceIdCode { get; private set; }

            public ModbusCommand43.DataObject[] Objects { get; private set; }

            public class DataObject
            {

                /// <summary>
                /// Reads the id and length at index, then copies exactly length bytes after them.
                /// Array.Copy throws ArgumentException when fewer bytes remain.
                /// </summary>
                public DataObject(byte[] data, int index)
                {
                    ObjectId = data[index++];
                    ObjectLength = data[index++];
                    ObjectValue = new byte[ObjectLength];
                    Array.Copy(data, index, ObjectValue, 0, ObjectLength);
                }
                public byte ObjectId { get; }

                public byte ObjectLength { get; }

                public byte[] ObjectValue { get; }

                /// <summary>
                /// Each value byte becomes one char and trailing whitespace is trimmed, so padded
                /// text comes back without its padding.
                /// </summary>
                public override string ToString()
                {
                    var temp = new char[ObjectValue.Length];
                    Array.Copy(ObjectValue, temp, temp.Length);
                    return new string(temp, 0, ObjectLength).TrimEnd();
                }
            }
        }
    }
}
