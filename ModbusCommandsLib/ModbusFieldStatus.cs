/*
 * Turns a 16-bit field status word into readable text by joining the descriptions of its set bits
 * with ", ".
 */
using System;
using System.Linq;
using System.Text;
using CommandTransactionLib;
using CommonsLib;

namespace ModbusCommandsLib
{
    public class ModbusFieldStatus
    {
        ModbusFieldStatusFlags value;

        public ModbusFieldStatus(ushort value)
        {
            this.value = (ModbusFieldStatusFlags) value;
        }

        public ModbusFieldStatus(ModbusFieldStatusFlags value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            bool doSeparate = false;
            string separator = ", ";

            var sb = new StringBuilder();

            if ((ushort)this.value == 0) return string.Empty;

            // 1 << i binds before &, so each pass tests one bit. For example, 0x1020 yields the
            // PrimaryVariableOutOfLimits and CRCFrameError descriptions, in ascending bit order.
            for (int i = 0; i < 16; i++)
            {
                int mask = (ushort)this.value & 1 << i;

                if (mask != 0)
                {
                    if (doSeparate)
                        sb.Append(separator);
                    sb.Append(ConvertersLib.Enum.GetDescription((ModbusFieldStatusFlags)mask));
                    doSeparate = true;
                }
            }

            return sb.ToString();
        }
    }
}
