/*
 * Defines two byte-backed enumerations of HART codes: transfer function codes and engineering unit
 * codes. Each named member has the numeric value sent in command data, so members must not be
 * renumbered. Description attributes give English display text. Transfer function members also
 * carry a Polish ("pl") LocalDescription from ConvertersLib.
 */
namespace HartUniversalCommandsLib
{
    /// <summary>
    /// Enumeration of transfer function code values used for instance in command#35
    ///See the HART Common Practice Specification: HCF_SPEC-151
    /// </summary>
    public enum TransferFunctionCodes : byte
    {
        /// <summary>
        /// Each member pairs a LocalDescription tagged with culture code "pl" with an English
        /// Description, so attribute-reading display code can pick text by language.
        /// </summary>
        [ConvertersLib.LocalDescription("Liniowa","pl")]
        [System.ComponentModel.Description("Linear")]
        Linear = 0,
        [ConvertersLib.LocalDescription("Pierwiastkowa", "pl")]
        [System.ComponentModel.Description("Square root")]
        Square_root = 1,
        [ConvertersLib.LocalDescription("Pierwiastek(x^3)", "pl")]
        [System.ComponentModel.Description("Square(x^3)")]
        Square3 = 2,
        [ConvertersLib.LocalDescription("Pierwiastek(x^5)", "pl")]
        [System.ComponentModel.Description("Square(x^5)")]
        Square5 = 3,
        [ConvertersLib.LocalDescription("Użytkownika", "pl")]
        [System.ComponentModel.Description("Special")]
        Special = 4,
        [ConvertersLib.LocalDescription("Kwadratowa", "pl")]
        [System.ComponentModel.Description("Square")]
        Square = 5,
        /// <summary>
        /// Values jump from 5 to 0xF0. A byte between them cast to this enum yields an unnamed
        /// value rather than an error.
        /// </summary>
        [ConvertersLib.LocalDescription("Producenta 1", "pl")]
        [System.ComponentModel.Description("Manufacturer specific 1")]
        ManufacturerSpecific1 = 0xf0,
        [ConvertersLib.LocalDescription("Producenta 2", "pl")]
        [System.ComponentModel.Description("Manufacturer specific 2")]
        ManufacturerSpecific2 = 0xf1,
        [ConvertersLib.LocalDescription("Producenta 10", "pl")]
        [System.ComponentModel.Description("Manufacturer Specific")]
        ManufacturerSpecific = 0xf9,
        /// <summary>
        /// None (0xFB) and Unknown (0xFC) are separate members, so a code of "no transfer function"
        /// is kept apart from an unrecognised one.
        /// </summary>
        [ConvertersLib.LocalDescription("Brak", "pl")]
        [System.ComponentModel.Description("None")]
        None = 0xfb,
        [ConvertersLib.LocalDescription("Inna", "pl")]
        [System.ComponentModel.Description("Unknown")]
        Unknown = 0xfc,
    }

    /// <summary>
    /// Enumeration of code for units used for instance in command #35
    ///See the HART Common Practice Specification: HCF_SPEC-151
    /// </summary>
    public enum UnitsCodes : byte
    {
        /// <summary>
        /// None is 0 with an empty Description, so it shows as blank text. No member of this enum
        /// has a Polish LocalDescription.
        /// </summary>
        [System.ComponentModel.Description("")]
        None = 0,
        InH2O = 0x1,
        InHg = 0x2,
        FtH2O = 3,
        mmH2O = 4,
        mmHg = 5,
        psi = 6,
        bar = 7,
        mbar = 8,
        [System.ComponentModel.Description("g/cm2")]
        g_SqCm = 9,
        [System.ComponentModel.Description("kg/cm2")]
        kg_SqCm = 10,
        [System.ComponentModel.Description("Pa")]
        PA = 11,
        [System.ComponentModel.Description("kPa")]
        kPA = 12,
        torr = 13,
        [System.ComponentModel.Description("atm")]
        ATM = 14,
        /// <summary>
        /// Temperature units start at 0x20 (32 to 35 decimal), and mV and Ohm continue the run at
        /// 36 and 37.
        /// </summary>
        [System.ComponentModel.Description("°C")]
        Celsius = 0x20,
        [System.ComponentModel.Description("°F")]
        Fahrenheit = 0x21,
        [System.ComponentModel.Description("°Rk")]
        Rankine = 0x22,
        [System.ComponentModel.Description("K")]
        Kelvin = 0X23,
        [System.ComponentModel.Description("mV")]
        mV = 36,
        [System.ComponentModel.Description("Ω")]
        Ohm = 37,
        [System.ComponentModel.Description("V")]
        Volt = 58,
        [System.ComponentModel.Description("kΩ")]
        kOhm = 163,
        /// <summary>
        /// Water-column units with a reference temperature use codes outside the basic pressure
        /// range of 1 to 14.
        /// </summary>
        [System.ComponentModel.Description("InH20 @60°F")]
        in_H2O_60_degrees_F = 145,
        [System.ComponentModel.Description("mH2O @4°C")]
        m_H2O_4_degrees_C = 171,
        [System.ComponentModel.Description("MPa")]
        MPa = 237,
        [System.ComponentModel.Description("InH20 @4°C")]
        in_H2O_4_degrees_C = 238,
        [System.ComponentModel.Description("mmH20 @4°C")]
        mm_H2O_4_degrees_C = 239,
    }
}
