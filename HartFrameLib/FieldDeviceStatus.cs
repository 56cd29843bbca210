/*
 * Wraps a reply's second status byte as device condition flags and renders them as text. ToString
 * returns OK for 0. Otherwise it joins the descriptions of the set flags, from bit 7 down to bit
 * 0, with a comma and a space between them. Each flag carries an English description and a Polish
 * one; OK has only the English one.
 */
using ConvertersLib;
using System;
using System.ComponentModel;
using System.Text;

namespace HartFrameLib
{
    /// <summary>
    /// Bit values of the status byte. Flags lets a value such as 0x81 hold several members at once.
    /// </summary>
    [Flags]
    public enum FieldDeviceStatusFlags : byte
    {
        [LocalDescription("Awaria przyrządu", "pl")]
        [Description("Field device malfunction")]
        FieldDeviceMalfunction = 0x80,
        [LocalDescription("Zmodyfikowana konfiguracja", "pl")]
        [Description("Configuration changed")]
        ConfigurationChanged = 0x40,
        [LocalDescription("Zimny start", "pl")]
        [Description("Cold start")]
        ColdStart = 0x20,
        [LocalDescription("Dostępny status rozszeżony", "pl")]
        [Description("More status available")]
        MoreStatusAvailable = 0x10,
        [LocalDescription("Prąd wyjściowy zablokowany", "pl")]
        [Description("Output current fixed")]
        PrimaryVariableAnalogOutputFixed = 0x08,
        [LocalDescription("Wyjście analogowe nasycone", "pl")]
        [Description("Analog output saturated")]
        PrimaryVariableAnalogOutputSaturated = 0x04,
        [LocalDescription("Druga (i/lub kolejne) mienna procesowa poza zakresem", "pl")]
        [Description("Variable (not primary) out of limits")]
        NonPrimaryVariableOutOfLimits = 0x02,
        [LocalDescription("Pierwsza zmienna procesowa poza zakresem", "pl")]
        [Description("Primary variable out of limits")]
        PrimaryVariableOutOfLimits = 0x01,
        /// <summary>
        /// Zero is the no-flag case, which ToString handles before testing any bits.
        /// </summary>
        [Description("OK")]
        OK = 0x00
    };

    public class FieldDeviceStatus
    {
        private FieldDeviceStatusFlags value;

        /// <summary>
        /// Exposes the raw flags so callers can test single bits with &amp; instead of parsing the
        /// text.
        /// </summary>
        public FieldDeviceStatusFlags Value
        {
            get
            {
                return value;
            }
        }

        public FieldDeviceStatus(byte value)
        {
            // Any byte is accepted, and combinations are stored as they are.
            this.value = (FieldDeviceStatusFlags)value;
        }

        public override string ToString()
        {
            // Becomes true after the first appended text, so the separator goes only between
            // entries and never before the first.
            bool separatorNeeded = false;
            string separator = ", ";
            StringBuilder sb = new StringBuilder();

            // Checked first so that an all-clear byte prints OK instead of an empty string.
            if (value == FieldDeviceStatusFlags.OK)
                return "OK";

            // The flags are tested in a fixed order. For example, 0x81 gives the
            // FieldDeviceMalfunction text, a comma and a space, then the
            // PrimaryVariableOutOfLimits text.
            if ((value & FieldDeviceStatusFlags.FieldDeviceMalfunction) != 0)
            {
                sb.Append(ConvertersLib.Enum.GetDescription(FieldDeviceStatusFlags.FieldDeviceMalfunction));
                separatorNeeded = true;
            }
            
            if ((value & FieldDeviceStatusFlags.ConfigurationChanged) != 0)
            {
                if (separatorNeeded)
                    sb.Append(separator);
                sb.Append(ConvertersLib.Enum.GetDescription(FieldDeviceStatusFlags.ConfigurationChanged));
                separatorNeeded = true;
            }

            if ((value & FieldDeviceStatusFlags.ColdStart) != 0)
            {
                if (separatorNeeded)
                    sb.Append(separator);
                sb.Append(ConvertersLib.Enum.GetDescription(FieldDeviceStatusFlags.ColdStart));
                separatorNeeded = true;
            }
            
            // MoreStatusAvailable (0x10) has no test between ColdStart and this one, so it adds no
            // text. A byte of 0x10 alone returns an empty string.
            if ((value & FieldDeviceStatusFlags.PrimaryVariableAnalogOutputFixed) != 0)
            {
                if (separatorNeeded)
                    sb.Append(separator);
                sb.Append(ConvertersLib.Enum.GetDescription(FieldDeviceStatusFlags.PrimaryVariableAnalogOutputFixed));
                separatorNeeded = true;
            }
            
            if ((value & FieldDeviceStatusFlags.PrimaryVariableAnalogOutputSaturated) != 0)
            {
                if (separatorNeeded)
                    sb.Append(separator);
                sb.Append(ConvertersLib.Enum.GetDescription(FieldDeviceStatusFlags.PrimaryVariableAnalogOutputSaturated));
                separatorNeeded = true;
            }
            
            if ((value & FieldDeviceStatusFlags.NonPrimaryVariableOutOfLimits) != 0)
            {
                if (separatorNeeded)
                    sb.Append(separator);
                sb.Append(ConvertersLib.Enum.GetDescription(FieldDeviceStatusFlags.NonPrimaryVariableOutOfLimits));
                separatorNeeded = true;
            }

            if ((value & FieldDeviceStatusFlags.PrimaryVariableOutOfLimits) != 0)
            {
                if (separatorNeeded)
                    sb.Append(separator);
                sb.Append(ConvertersLib.Enum.GetDescription(FieldDeviceStatusFlags.PrimaryVariableOutOfLimits));
                separatorNeeded = true;
            }

            return sb.ToString();
        }
    };
}
