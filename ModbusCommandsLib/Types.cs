/*
 * Enums for alarm configuration bits, LCD meter settings, field status flags, device state and
 * Modbus exception codes. The Description and LocalDescription attributes hold the display text
 * that ConvertersLib.Enum.GetDescription returns, for example in ModbusCommandStatus and
 * ModbusFieldStatus.
 */
using System;
using System.ComponentModel;
using ConvertersLib;

namespace ModbusCommandsLib
{
    /// <summary>
    /// The values are single bits, but the type has no Flags attribute, and bit 0x20 has no member.
    /// </summary>
    public enum AlarmConfigFlags
    {
        [Description("Namur mode")]
        NAMUR_MODE = 0x80,
        [Description("Low")]
        ALARM_CURRENT_LOW = 0x40,
        [Description("HART modem error")]
        HART_MODEM_ERROR = 0x10,
        [Description("Oscillator error")]
        OSCILLATOR_ERROR = 0x08,
        [Description("EEPROM error")]
        EEPROM_ERROR = 0x04,
        [Description("ADC7794 error")]
        ADC7794_ERROR = 0x02,
        [Description("ADC7794 dyn error")]
        ADC7794_DYN_ERROR = 0x01

    }
    /// <summary>
    /// Zero means enabled and one means disabled.
    /// </summary>
    public enum LcdLocalControl : byte
    {
        [LocalDescription("Odblokowana", "pl")]
        Enabled = 0,

        [LocalDescription("Zablokowana", "pl")]
        Disabled = 1,
    }

    public enum LcdMeterConfiguration : byte
    {
        [LocalDescription("Niezainstalowany", "pl")]
        NotInstalled = 0,

        [LocalDescription("Zainstalowany", "pl")]
        IntegralLCD,
    }

    /// <summary>
    /// Numbering starts at 1, so 0 has no member, and each following member adds one: X_XXXX is 2
    /// and XXXXX_ is 6.
    /// </summary>
    public enum LcdMeterDisplayDecimalPoint : byte
    {
        [Description(".XXXXX")]
        _XXXXX = 1,

        [Description("X.XXXX")]
        X_XXXX,

        [Description("XX.XXX")]
        XX_XXX,

        [Description("XXX.XX")]
        XXX_XX,

        [Description("XXXX.X")]
        XXXX_X,

        [Description("XXXXX.")]
        XXXXX_,
    }

    /// <summary>
    /// Members combine, so PercentOfRange | UserRerange gives 5.
    /// </summary>
    [Flags]
    public enum LcdMeterDisplayVariable : byte
    {
        PercentOfRange = 1,
        HeadOrElectronicTemp = 2,
        UserRerange = 4,
        DisplayUnit = 8,
    }

    /// <summary>
    /// The underlying type is ushort, matching the word that ModbusFieldStatus receives. Only six
    /// of the sixteen bits are named. ModbusAddressHigherThan247 has no Polish description.
    /// </summary>
    [Flags]
    public enum ModbusFieldStatusFlags : ushort
    {
        [LocalDescription("Pierwsza zmienna procesowa poza limitem", "pl")]
        [Description("Primary variable out of limits")]
        PrimaryVariableOutOfLimits = 0x0020,

        [LocalDescription("Druga zmienna procesowa poza limitem", "pl")]
        [Description("Secondary or next variable out of limits")]
        SecondaryOrNextVariableOutOfLimits = 0x0040,

        [LocalDescription("Ustawione opóźnienie odpowiedzi", "pl")]
        [Description("Delay reply is set")]
        DelayReplyIsSet = 0x0100,

        [Description("Modbus address is more than 247")]
        ModbusAddressHigherThan247 = 0x800,

        [LocalDescription("Błąd CRC w odebranej ramce", "pl")]
        [Description("CRC error in received frame")]
        CRCFrameError = 0x1000,

        [LocalDescription("Tryb rozgłoszeniowy", "pl")]
        [Description("Broadcast mode")]
        BroadcastMode = 0x2000,
    }

    /// <summary>
    /// Unknown is the default value. Device ToString checks for HartMode, and the ModbusCommand
    /// SetData methods set ModbusMode.
    /// </summary>
    public enum State
    {
        [Description("           ")]
        Unknown = 0,
        [LocalDescription("Tryb Konfiguracyjny", "pl")]
        [Description("Configuration mode")]
        HartMode,
        [LocalDescription("Tryb Modbus", "pl")]
        [Description("Modbus mode")]
        ModbusMode
    };

    /// <summary>
    /// The underlying type is byte, matching the exception code cast from the first data byte in
    /// SetCommandStatus. Values outside 0 to 8 cast without a named member.
    /// </summary>
    public enum ModbusErrorCodes : byte
    {
        [LocalDescription("Brak", "pl")]
        [Description("None")]
        None = 0,
        [LocalDescription("Nieprawidłowa funkcja (01)", "pl")]
        [Description("Illegal function (01)")]
        IllegalFunction = 1,
        [LocalDescription("Nieprawidłowy adres danych (02)", "pl")]
        [Description("Illegal data address (02)")]
        IllegalDataAddress = 2,
        [LocalDescription("Nieprawidłowa wartość danych (03)", "pl")]
        [Description("Invalid data value (03)")]
        InvalidDataValue = 3,
        [LocalDescription("Awaria urządzenia Slave (04)", "pl")]
        [Description("Slave device failure (04)")]
        SlaveDeviceFailure = 4,
        [LocalDescription("Potwierdzenie (05)", "pl")]
        [Description("Acknowledge (05)")]
        Acknowledge = 5,
        [LocalDescription("Urządzenie Slave zajęte (06)", "pl")]
        [Description("Slave device busy (06)")]
        SlaveDeviceBusy = 6,
        [LocalDescription("Negatywne potwierdzenie (07)", "pl")]
        [Description("Negative acknowledge (07)")]
        NegativeAcknowledge = 7,
        [LocalDescription("Błąd parzystości pamięci (08)", "pl")]
        [Description("Memory parity error (08)")]
        MemoryParityError = 8
    }
}
