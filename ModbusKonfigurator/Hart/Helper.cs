/*
 * Serial framing options as byte-backed enums with explicit numeric values, each carrying display
 * text through description attributes.
 */
using System.ComponentModel;
using ConvertersLib;

namespace ModbusKonfigurator.Hart
{
    enum Parity : byte
    {
        [LocalDescription("Brak", "pl")]
        None = 0,

        [LocalDescription("Nieparzysty", "pl")]
        Odd = 1,

        [LocalDescription("Parzysty", "pl")]
        Even = 2
    }
    enum StopBits : byte
    {
        /// <summary>
        /// None has both a localized and a plain description; One and Two have only plain ones.
        /// </summary>
        [LocalDescription("Brak", "pl")]
        [Description("None")]
        None = 0,

        [Description("1")]
        One = 1,

        [Description("2")]
        Two = 2
    }
}
