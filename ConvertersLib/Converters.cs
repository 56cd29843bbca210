using System;
using System.Collections.Generic;
using System.Text;

namespace ConvertersLib
{
    public static class Converters
    {
        #region Invertir bytes
        /// <summary>
        /// Returns a new array in reverse order, e.g. {1,2,3,4} gives {4,3,2,1}; an empty array
        /// gives an empty one.
        /// </summary>
        public static byte[] SwapBytes(this byte[] buf)
        {
            byte[] ret = new byte[buf.Length];
            int j = 0;
            for (int i = buf.Length - 1; i >= 0; i--, j++)
                ret[i] = buf[j];
            return ret;
        }
        #endregion

        #region Invertir palabras

        /// <summary>
        /// Exchanges the two 16-bit words: {A,B,C,D} gives {C,D,A,B}. Any length other than 4
        /// returns null.
        /// </summary>
        public static byte[] SwapWords(byte[] buf)
        {
            switch (buf.Length)
            {
                case 4:
                    return new byte[] { buf[2], buf[3], buf[0], buf[1] };
                default:
                    return null;
            }
        }

        /// <summary>
        /// GetBytes of a float is always 4 bytes, so the null case above cannot occur here.
        /// </summary>
        public static float SwapWords(float value)
        {
            return BitConverter.ToSingle(Converters.SwapWords(BitConverter.GetBytes(value)), 0);
        }
        #endregion

        #region Float
        /// <summary>
        /// Retorna un valor en coma flotante contenido en un vector de bytes. Está en formato little endian.Ej: 00000000 - 00010000
        /// </summary>
        public static float GetFloat(byte[] buffer, int index)
        {
            //Float
            byte[] _buf = new byte[4];
            //Transformar el valor en un vector de bytes con formato Little endian
            //       offset+3 offset+2 offset+1 offset+0
            _buf[3] = buffer[index++];
            _buf[2] = buffer[index++];
            _buf[1] = buffer[index++];
            _buf[0] = buffer[index++];
            // Reads buffer[index..index+3] as big-endian; 3F 80 00 00 gives 1.0. The reversal
            // assumes BitConverter is little-endian.
            return BitConverter.ToSingle(_buf, 0);
        }
        /// <summary>
        /// Escribe un float en el vector de bytes a partir de la posición indicada.
        /// </summary>
        public static void SetFloat(float value, byte[] buffer, int index)
        {
            // Writes big-endian, mirroring GetFloat; index+3 must lie inside buffer.
            byte[] _buf = BitConverter.GetBytes(value);
            buffer[index++] = _buf[3];
            buffer[index++] = _buf[2];
            buffer[index++] = _buf[1];
            buffer[index] = _buf[0];
        }

        /// <summary>
        /// Retorna un valor UInt16  contenido en un vector de bytes. Está en formato little endian.Ej: 00000000 - 00010000. Equivale a realizar el cast (ushort) siempre y cuando no haya overflow
        /// </summary>
        public static ushort GetInt16(byte[] buffer, int index)
        {
            byte[] _buf = new byte[2];
            //Transformar el valor en un vector de bytes con formato Little endian
            //       offset+1 offset+0
            _buf[1] = buffer[index++];
            _buf[0] = buffer[index++];
            // Big-endian read: bytes 01 02 give 258.
            return BitConverter.ToUInt16(_buf, 0);
        }
        #endregion

        #region Set y Get ieee754 <-> Texas.msp430
        /// <summary>
        /// Intercambia los bytes de cada palabra de un vector de 4 bytes. Si el vector es más corto retorna un vector de 4 ceros.
        /// </summary>
        private static byte[] BigEndian(byte[] dword)
        {
            // Swaps the bytes inside each word: {A,B,C,D} gives {B,A,D,C}. Applying it twice
            // restores the input.
            byte[] ret = new byte[4];
            if (dword.Length < 4)
                return ret;

            ret[0] = dword[1];
            ret[1] = dword[0];
            ret[2] = dword[3];
            ret[3] = dword[2];
            return ret;
        }
        /// <summary>
        /// Retorna un vector de 4 bytes donde se almacenan los datos de un número float en formato IEE754 a formato Texas.MSP430. 
        /// </summary>
        public static byte[] IEE754_2_MSP430(float value)
        {
            // Formato Intel X86 little endian según IEEE 754
            byte[] aux = Converters.SwapBytes(BitConverter.GetBytes(value));
            byte[] retval = new byte[4];
            aux.CopyTo(retval, 0);
            // After SwapBytes, byte 0 holds the sign and the top 7 exponent bits, and bit 7 of
            // byte 1 holds the lowest exponent bit. lowExponentBit reads that exponent bit and
            // signo reads the sign.
            bool lowExponentBit = (retval[1] & 128) == 128;
            bool signo = (retval[0] & 128) == 128;
            // The shift drops the sign, so byte 0 ends up as the full exponent and the sign moves
            // to bit 7 of byte 1.
            retval[0] <<= 1;
            if (lowExponentBit)
                retval[0] |= 0x01;
            else
                retval[0] &= 0xFE;
            if (signo)
                retval[1] |= 0x80;
            else
                retval[1] &= 0x7F;
            // The exponent is raised by one, but zero stays zero so 0.0 remains all zeros. For
            // 1.0f, 3F 80 00 00 becomes 80 00 00 00, then 00 80 00 00.
            if (retval[0] != 0)
                retval[0]++;
            return BigEndian(retval);
        }
        public static void IEE754_2_MSP430(float value, byte[] buffer, int index)
        {
            IEE754_2_MSP430(value).CopyTo(buffer, index);
        }
        /// <summary>
        /// Retorna un float a partir de un vector de 4 bytes donde se almacenan los datos en formato Texas.MSP430
        /// </summary>
        public static float MSP430_2_IEE754(byte[] msp430, int index)
        {
            byte[] buffer2 = new byte[4];
            Array.Copy(msp430, index, buffer2, 0, 4);
            // Undo the word swap, then the exponent increment.
            buffer2 = BigEndian(buffer2);

            if (buffer2[0] != 0)
                buffer2[0]--;

            // In this layout bit 7 of byte 1 is the sign and bit 0 of byte 0 is the lowest
            // exponent bit.
            bool signo = (buffer2[1] & 0x80) == 0x80;
            bool lowExponentBit = (buffer2[0] & 0x1) == 0x1;

            buffer2[0] >>= 1;

            if (lowExponentBit)
                buffer2[1] |= 0x80;
            else
                buffer2[1] &= 0x7F;
            if (signo)
                buffer2[0] |= 0x80;
            else
                buffer2[0] &= 0x7F;
            buffer2 = Converters.SwapBytes(buffer2);
            return BitConverter.ToSingle(buffer2, 0);
        }
        #endregion
        #region ToInt
        /// <summary>
        /// Null, non-numeric or out-of-range text gives 0, so a failure looks the same as "0".
        /// </summary>
        public static int ToInt(string value)
        {
            int retval;
            if (int.TryParse(value, out retval))
                return retval;
            else
                return 0;
        }
        #endregion
        #region ToDobule
        /// <summary>
        /// Uses the current culture, so the decimal separator depends on it; any failure gives 0.
        /// </summary>
        public static double ToDouble(string value)
        {
            double retval;
            if (double.TryParse(value, out retval))
                return retval;
            else
                return 0;
        }
        #endregion
    }
}
