using System;
using System.Text.RegularExpressions;

namespace ModbusKonfigurator.WriteProtect
{
    /// <summary>
    /// The code is typed as 8 hex digits, most significant first: "0000ABCD" gives 00 00 AB CD,
    /// the byte order in which HartCommand246/247 send it.
    /// </summary>
    public class CustomerSecurityCode
    {
        public CustomerSecurityCode(string code)
        {
            Code = new byte[4];
            for (int i = 0; i < 4; i++)
                Code[i] = Convert.ToByte(code.Substring(2 * i, 2), 16);
        }

        public byte[] Code { get; }

        /// <summary>
        /// The error text for an entry that is not a code, or "" for a valid one.
        /// </summary>
        public static string Error(string code)
        {
            return Regex.IsMatch(code ?? "", "^[0-9A-Fa-f]{8}$") ? "" : "Enter 8 hex digits (0-9, A-F)";
        }
    }
}
