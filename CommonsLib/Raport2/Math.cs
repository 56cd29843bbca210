/*
 * Rounds decimal and double values to a given number of fractional digits, sending midpoints away
 * from zero. With 0 digits, 2.5 becomes 3 and -2.5 becomes -3, where the default rounding would
 * give 2 and -2.
 */
using System;

namespace Raport2
{
    public struct Math
    {
        public static decimal RoundAwayFromZero(decimal startValue, int digits)
        {
            return System.Math.Round(startValue, digits, MidpointRounding.AwayFromZero);
        }

        public static double RoundAwayFromZero(double startValue, int digits)
        {
            return System.Math.Round(startValue, digits, MidpointRounding.AwayFromZero);
        }
    }
}
