/*
 * Provides TryParse pass-throughs for byte, bool, double, float, int and uint under Raport2 struct
 * names, each forwarding to the built-in parser. The numeric ones parse with the current culture's
 * formatting. On null or unparsable text, each returns false and sets the result to zero or false.
 */
namespace Raport2
{
    public struct Byte
    {
        /// <summary>
        /// Values outside 0 to 255, such as "256", fail and yield 0.
        /// </summary>
        public static bool TryParse(string s, out byte result)
        {
            return byte.TryParse(s, out result);
        }
    }

    public struct Boolean
    {
        public static bool TryParse(string s, out bool result)
        {
            return bool.TryParse(s, out result);
        }
    }

    public struct Double
    {
        public static bool TryParse(string s, out double result)
        {
            return double.TryParse(s, out result);
        }
    }

    /// <summary>
    /// Float maps to the single-precision float type.
    /// </summary>
    public struct Float
    {
        public static bool TryParse(string s, out float result)
        {
            return float.TryParse(s, out result);
        }
    }

    public struct Int32
    {
        public static bool TryParse(string s, out int result)
        {
            return int.TryParse(s, out result);
        }
    }

    public struct UInt32
    {
        public static bool TryParse(string s, out uint result)
        {
            // Negative text such as "-1" fails, because uint has no negative range.
            return uint.TryParse(s, out result);
        }
    }
}
