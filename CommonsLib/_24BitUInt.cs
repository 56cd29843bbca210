/*
 * Holds an unsigned value with bit access, value equality, ordering and implicit conversions to
 * and from uint. The byte constructor reads three big-endian bytes. The uint constructor and
 * conversion store the value as given.
 */
using System;
using CommonsLib.Properties;

namespace CommonsLib
{
    public class _24BitUInt : IComparable
    {
        private uint value = 0;

        public _24BitUInt()
        { }

        public _24BitUInt(uint value)
        {
            this.value = value;
        }

        public _24BitUInt(byte[] buffer, int index)
        {
            // The fourth byte stays zero, so a value read from bytes is always below 2^24. The
            // buffer must hold three bytes from index onward.
            byte[] bytes = new byte[4];
            // The first buffer byte becomes the highest of the three, so on a little-endian
            // machine 0x01 0x02 0x03 yields 0x010203, which is 66051.
            bytes[2] = buffer[index++];
            bytes[1] = buffer[index++];
            bytes[0] = buffer[index++];

            value = BitConverter.ToUInt32(bytes, 0);
        }

        public bool this[int index]
        {
            get 
            {
                // Bit 0 is the least significant bit, and only indexes 0 to 23 are accepted.
                if (index < 0 || index > 23)
                    throw new ArgumentException(Resource.IndexOutOfRange);
 
                // For value 5 (binary 101), indexes 0 and 2 return true and index 1 returns false.
                return ((value >> index) & 1) == 1;
            }
        }

        public override string ToString()
        {
            return value.ToString();
        }

        public override bool Equals(object obj)
        {
            // Null and objects of other types are never equal.
            return obj is _24BitUInt other && value.Equals(other.value);
        }

        public override int GetHashCode()
        {
            return value.GetHashCode();
        }

        /// <summary>
        /// Any value is greater than null; an object of another type throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
                return 1;
            if (!(obj is _24BitUInt other))
                throw new ArgumentException(null, nameof(obj));
            return value.CompareTo(other.value);
        }

        /// <summary>
        /// Converting a null reference throws, because the value field is read directly.
        /// </summary>
        public static implicit operator UInt32(_24BitUInt bit24)
        {
            return bit24.value;
        }

        public static implicit operator _24BitUInt(uint value)
        {
            return new _24BitUInt(value);
        }
    }
}
