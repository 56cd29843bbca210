/*
 * Interprets a reply's command status byte when its bit 7 is clear. The byte is kept, classed as
 * error, warning or neither by fixed numeric ranges, and turned into text through a byte-to-string
 * table filled in the constructor. A byte with bit 7 set is reduced to 0 and the table is left
 * empty.
 */
using System.Collections.Generic;

namespace HartFrameLib
{
    public class CommandSpecificStatus : CommandStatus
    {
        public enum SpecStatusValues : byte { raz = 1, dwa = raz, trzy = dwa }
        
        /// <summary>
        /// Lookup used by ToString, keyed by status byte; a byte with no entry prints as Undefined
        /// Error.
        /// </summary>
        Dictionary<byte, string> descriptions = new Dictionary<byte, string>();

        private byte value;

        public CommandSpecificStatus(byte value)
        {
            // Bit 7 marks a communications error byte. Here the value becomes 0 and no
            // descriptions are added, so ToString gives Undefined Error (0).
            if ((value & 0x80) == 0x80)
            {
                this.value = 0;
                return;
            }
            this.value = value;
            AddDescription(0, "OK");
            AddDescription(2, "Invalid Selection");
            AddDescription(3, "Passed Parameter Too Large");
            AddDescription(4, "Passed Parameter too Small");
            AddDescription(5, "Too Few Data Bytes Received");
            AddDescription(6, "Transmitter-Specific Command Error");
            AddDescription(7, "In Write Protect Mode");
            AddDescription(8, "Warning: Update Failure");
            AddDescription(0x10, "Access Restricted");
            AddDescription(0x20, "Busy");
            AddDescription(0x40, "Command Not Implemented");
        }

        /// <summary>
        /// Replaces the text of an existing key instead of throwing, so callers can override the
        /// defaults.
        /// </summary>
        public void AddDescription(byte value, string description)
        {
            if (descriptions.ContainsKey(value))
            {
                descriptions[value] = description;
                return;
            }
            descriptions.Add(value, description);
        }



        public byte Value
        {
            get
            {
                return value;
            }
        }

        public override bool IsWarning
        {
            get 
            {
                // Covers 0x08, 0x0E, 0x18-0x1B, 0x1E, 0x1F and 0x60-0x7F. With IsError, each value
                // from 1 to 0x7F falls in exactly one of the two sets, and 0 falls in neither.
                if (value >= 0x18 && value <= 0x1B ||
                     value >= 0x60 && value <= 0x6F ||
                     value == 0x08 || value == 0x0E || value == 0x1E || value == 0x1F ||
                     value >= 0x70 && value <= 0x7F)
                    return true;
                return false;
            }
        }

        public override bool IsError
        {
            get 
            {
                // Covers 1-7, 0x09-0x0D, 0x0F, 0x10-0x17, 0x1C, 0x1D and 0x20-0x5F. For example,
                // 0x20 (Busy) is an error, while 0x08 is only a warning.
                if( value >= 1 && value <= 7 ||
                    value >= 0x10 && value <= 0x17 ||
                    value >= 0x20 && value <= 0x40 ||
                    value >= 0x09 && value <= 0x0D ||
                    value == 0x0F || value == 0x1C || value == 0x1D ||
                    value >= 0x41 && value <= 0x5F )
                    return true;
                return false;
            }
        }

        public bool NoError
        {
            get
            {
                // True for warnings as well as for 0.
                return !IsError;
            }
        }

        public override string ToString()
        {
            if (descriptions.ContainsKey(value))
                return descriptions[value];
            return string.Format("Undefined Error ({0})", value);
        }
    };
}
