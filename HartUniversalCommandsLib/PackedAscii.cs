using System;
using System.Text;

namespace HartUniversalCommandsLib
{
    /// <summary>
    /// This clase realize HART pack/unpack 8-bit ASCII
    /// </summary>
    public class PackedAscii : IComparable<PackedAscii>
    {
        /// <summary>
        /// Array of bytes that stores Packed Ascii string
        /// </summary>
        byte[] packedAscii;

        /// <summary>
        /// This constructor packs incoming ASCII string.
        /// Resulted packed string will be length converted to specified length.
        /// </summary>
        /// <param name="ascii">String containing ASCII</param>
        /// <param name="length">Length of incoming string</param>
        public PackedAscii(string ascii, int length)
        {
            // The input is padded with spaces or cut to the requested length. A null string
            // throws.
            if (ascii.Length < length)
            {
                ascii = ascii + new string(' ', length - ascii.Length);
            }
            else if (ascii.Length > length)
            {
                ascii = ascii.Substring(0, length);
            }

            // The text is upper-cased before packing because packing keeps only the low six bits
            // of each character. Lowercase letters would otherwise alias to other symbols.
            Pack(Encoding.ASCII.GetBytes(ascii.ToUpperInvariant()));
        }

        /// <summary>
        /// This constructor stores a copy of an already packed buffer.
        /// </summary>
        /// <param name="packed">Buffer containing packed string</param>
        public PackedAscii(byte[] packed)
        {
            packedAscii = new byte[packed.Length];
            packed.CopyTo(packedAscii, 0);
        }

        /// <summary>
        /// This constructor stores a copy of a part of an already packed buffer.
        /// </summary>
        /// <param name="packed">Buffer containg packed string</param>
        /// <param name="index">Start index</param>
        /// <param name="length">Length of packed string</param>
        public PackedAscii(byte[] packed, int index, int length)
        {
            packedAscii = new byte[length];
            Array.Copy(packed, index, packedAscii, 0, length);
        }

        /// <summary>
        /// The unpacked string in the form of ASCII
        /// </summary>
        public override string ToString()
        {
            byte[] arr;
            Unpack(out arr);
            return Encoding.ASCII.GetString(arr, 0, arr.Length);
        }

        /// <summary>
        /// Buffer containing packed string
        /// </summary>
        public byte[] Buffer
        {
            get { return packedAscii; }
        }

        /// <summary>
        /// This method finds packed bit by its index
        /// </summary>
        /// <param name="index">Index of packed bit</param>
        /// <returns>The value of packed bit</returns>
        private bool GetPackedBit(int index)
        {
            // Entry i of these tables gives the byte and bit that hold bit i of the six-bit
            // stream, within one 3-byte group of four characters. Together they place each
            // character most significant bit first across byte boundaries.
            var startBit = new[]
                               {
                                   2, 3, 4, 5, 6, 7,
                                   4, 5, 6, 7, 0, 1,
                                   6, 7, 0, 1, 2, 3,
                                   0, 1, 2, 3, 4, 5
                               };
            var byteNumber = new[]
                                 {
                                     0, 0, 0, 0, 0, 0,
                                     1, 1, 1, 1, 0, 0,
                                     2, 2, 1, 1, 1, 1,
                                     2, 2, 2, 2, 2, 2
                                 };

            var ind = index % 24;
            var startBitNumber = startBit[ind];
            // Every 24 bits, that is four characters, move three bytes on. For example, bit index
            // 30 uses table entry 6 in byte 1 + 3 = 4.
            var byteNum = byteNumber[ind] + (index / 24 * 3);

            return (packedAscii[byteNum] >> startBitNumber & 1) == 1;
        }

        /// <summary>
        /// This method sets packed bit by its index
        /// </summary>
        /// <param name="index">Index of packed bit</param>
        /// <param name="bit">The value of packed bit</param>
        private void SetPackedBit(int index, bool bit)
        {
            var startBit = new[]
                               {
                                   2, 3, 4, 5, 6, 7,
                                   4, 5, 6, 7, 0, 1,
                                   6, 7, 0, 1, 2, 3,
                                   0, 1, 2, 3, 4, 5
                               };
            var byteNumber = new[]
                                 {
                                     0, 0, 0, 0, 0, 0,
                                     1, 1, 1, 1, 0, 0,
                                     2, 2, 1, 1, 1, 1,
                                     2, 2, 2, 2, 2, 2
                                 };

            var ind = index % 24;
            var startBitNumber = startBit[ind];
            var byteNum = byteNumber[ind] + (index / 24 * 3);

            byte mask = (byte) (1 << startBitNumber);
            if (bit)
                packedAscii[byteNum] |= mask;
            else
                packedAscii[byteNum] &= (byte) (mask ^ 0xFF);
        }

        /// <summary>
        /// This method finds ascii bit by its index
        /// </summary>
        /// <param name="index">Index of ascii bit</param>
        /// <param name="ascii">Buffer of ascii</param>
        /// <returns>Value of ascii bit</returns>
        private bool GetAsciiBit(int index, byte[] ascii)
        {
            int asciiBitIndex;
            // Each character takes six bits of the stream, so index i falls in character i / 6 at
            // bit i % 6.
            int byteNum = Math.DivRem(index, 6, out asciiBitIndex);
            return (ascii[byteNum] >> asciiBitIndex & 1) == 1;
        }

        /// <summary>
        /// This method sets ascii bit by its index
        /// </summary>
        /// <param name="index">Index of ascii bit</param>
        /// <param name="bit">Value of ascii bit</param>
        /// <param name="ascii">Buffer of ascii</param>
        private void SetAsciiBit(int index, bool bit, byte[] ascii)
        {
            int asciiBitIndex;
            int byteNum = Math.DivRem(index, 6, out asciiBitIndex);

            byte mask = (byte) (1 << asciiBitIndex);
            if (bit)
                ascii[byteNum] |= mask;
            else
                ascii[byteNum] &= (byte) (mask ^ 0xFF);
        }

        /// <summary>
        /// Pack ASCII string
        /// </summary>
        /// <param name="ascii">Buffer to pack</param>
        private void Pack(byte[] ascii)
        {
            var bitesInAscii = ascii.Length*6;
            // Four characters pack into three bytes. Counts that are not a multiple of four round
            // up; for example, 5 characters are 30 bits and so 4 bytes, and the padding bits stay
            // zero.
            var asciiByteLength = (int) Math.Ceiling((double) bitesInAscii/8);
            packedAscii = new byte[asciiByteLength];
            for (var i = 0; i < bitesInAscii; i++)
            {
                var bit = GetAsciiBit(i, ascii);
                SetPackedBit(i, bit);
            }
        }

        /// <summary>
        /// Unpack ASCII string
        /// </summary>
        /// <param name="ascii">Buffer to unpack</param>
        private void Unpack(out byte[] ascii)
        {
            // A byte count that is not a multiple of three decodes to floor(bytes × 8 / 6)
            // characters. For example, 4 bytes give 5 characters, including any padding character.
            var asciiElementsOfArray = packedAscii.Length*8/6;
            var totalBitesInAscii = asciiElementsOfArray*6;
            ascii = new byte[asciiElementsOfArray];
            for (var i = 0; i < totalBitesInAscii; i++)
            {
                var bit = GetPackedBit(i);
                SetAsciiBit(i, bit, ascii);
            }

            for (var i = 0; i < ascii.Length; i++)
            {
                // A six-bit code with bit 5 clear is mapped into 0x40..0x5F by setting bit 6.
                // Codes with bit 5 set stay in 0x20..0x3F, which rebuilds printable ASCII.
                if ((ascii[i] & 0x20) == 0)
                    ascii[i] |= 0x40;
            }
        }

        public int CompareTo(PackedAscii other)
        {
            // The buffers are compared byte by byte over their common length, and the shorter
            // buffer sorts first when one is a prefix of the other. A null other throws.
            for (var i = 0; i < packedAscii.Length && i < other.packedAscii.Length; i++)
            {
                if (packedAscii[i] != other.packedAscii[i])
                {
                    return packedAscii[i] - other.packedAscii[i];
                }
            }
            return packedAscii.Length - other.packedAscii.Length;
        }
    }
}
