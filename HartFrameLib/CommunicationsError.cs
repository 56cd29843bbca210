/*
 * Holds the communications error summary carried in a status byte that has bit 7 set. The marker
 * bit is dropped and the remaining bits are read as flags, each with an English and a Polish
 * description. Any set flag counts as an error, and this status never reports a warning.
 */
using ConvertersLib;
using System;
using System.ComponentModel;

namespace HartFrameLib
{
    [Flags]
    public enum CommunicationsErrorSummaryFlags : byte
    {
        [LocalDescription("Pionowy błąd parzystości", "pl")]
        [Description("Vertical parity error")]
        VerticalParityError = 0x40,
        [LocalDescription("Błąd przekroczenia", "pl")]
        [Description("Overrun error")]
        OverrunError = 0x20,
        [LocalDescription("Błąd ramki", "pl")]
        [Description("Framing error")]
        FramingError = 0x10,
        [LocalDescription("Podłużny błąd parzystości", "pl")]
        [Description("Longitudal parity error")]
        LongitudalParityError = 0x08,
        [LocalDescription("Błąd przepełnienia bufora", "pl")]
        [Description("Buffer overflow error")]
        BufferOverflow = 0x02,
        [LocalDescription("Brak", "pl")]
        [Description("None")]
        None = 00
    };

    public class CommunicationsError : CommandStatus
    {
        private CommunicationsErrorSummaryFlags value;

        public CommunicationsErrorSummaryFlags Value
        {
            get
            {
                return value;
            }
        }

        public CommunicationsError(byte value)
        {
            this.value = (CommunicationsErrorSummaryFlags)value;
            // Masking with 0x7F removes the marker bit, so 0x90 becomes FramingError. A byte
            // without bit 7 yields None.
            if ((value & 0x80) == 0x80)
                this.value = (CommunicationsErrorSummaryFlags)((byte)(value & 0x7F));
            else
                this.value = CommunicationsErrorSummaryFlags.None;
        }

        public override string ToString()
        {
            return ConvertersLib.Enum.GetDescription(value);
        }

        public override bool IsError
        {
            get 
            { 
                // Any remaining bit counts, named or not. 0x81 leaves 0x01, which is not None, so
                // the result is true; 0x80 alone gives None and false.
                if(value != CommunicationsErrorSummaryFlags.None)
                    return true;
                return false;
            }
        }

        public override bool IsWarning
        {
            get
            {
                return false;
            }
        }
    };
}
