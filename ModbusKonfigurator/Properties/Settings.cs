/*
 * Holds the user-scoped port and scan settings in one shared instance. Each property reads and
 * writes the base class's indexer under its own name, and when nothing has been stored the
 * attribute's default string is converted to the property's type. Save writes every property back
 * through the indexer before the base class persists them.
 */
using System.Collections.Specialized;
using System.Configuration;
using System.IO.Ports;

namespace ModbusKonfigurator.Properties
{
    /// <summary>
    /// The user's settings, kept between runs by Save().
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the new instance so that access to it is locked, and every caller
        /// shares this one object.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Every setting is set before saving: mono writes one that was never set as empty.
        /// </summary>
        public override void Save()
        {
            // Reading a property that was never stored yields its default, so that default is the
            // value marked as set and written.
            foreach (SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            base.Save();
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string Language { get => (string)this["Language"]; set => this["Language"] = value; }

        [UserScopedSetting, DefaultSettingValue("COM1")]
        public string PortName { get => (string)this["PortName"]; set => this["PortName"] = value; }

        /// <summary>
        /// The stored text is converted to int, so a default such as 9600 must parse as a number.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("9600")]
        public int BaudRate { get => (int)this["BaudRate"]; set => this["BaudRate"] = value; }

        [UserScopedSetting, DefaultSettingValue("Even")]
        public Parity Parity { get => (Parity)this["Parity"]; set => this["Parity"] = value; }

        [UserScopedSetting, DefaultSettingValue("One")]
        public StopBits StopBits { get => (StopBits)this["StopBits"]; set => this["StopBits"] = value; }

        /// <summary>
        /// Together with ScanningToAddress the default scan covers addresses 1 to 247.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public int ScanningFromAddress { get => (int)this["ScanningFromAddress"]; set => this["ScanningFromAddress"] = value; }

        [UserScopedSetting, DefaultSettingValue("247")]
        public int ScanningToAddress { get => (int)this["ScanningToAddress"]; set => this["ScanningToAddress"] = value; }

        /// <summary>
        /// No default value is given for this list or for CheckedParities, so a reader should
        /// expect null until one is stored.
        /// </summary>
        [UserScopedSetting]
        public StringCollection CheckedBaudRate { get => (StringCollection)this["CheckedBaudRate"]; set => this["CheckedBaudRate"] = value; }

        [UserScopedSetting]
        public StringCollection CheckedParities { get => (StringCollection)this["CheckedParities"]; set => this["CheckedParities"] = value; }
    }
}
