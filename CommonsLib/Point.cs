/*
 * A two-float point that sorts by X alone but compares equal only when both coordinates match. A
 * second Equals overload accepts differences up to ten to the minus decimals. MyComparer delegates
 * to CompareTo and logs each call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace CommonsLib
{
    public struct Point : IComparable<Point>
    {
        public float X { get; set; }
        public float Y { get; set; }

        public Point(float x, float y) : this()
        {
            X = x;
            Y = y;
        }

        public override string ToString()
        {
            // The floats format with the current culture, and a semicolon separates the two
            // coordinates.
            return string.Format("{0};{1}", X.ToString(), Y.ToString());
        }

        public int CompareTo(Point other)
        {
            // Points with the same X and different Y compare as 0, so a sort leaves their relative
            // order unspecified.
            return X.CompareTo(other.X);
        }

        public override bool Equals(object obj)
        {
            // Null, or any object that is not a Point, is never equal.
            if (obj == null || obj.GetType() != this.GetType())
                return false;

            Point p = (Point)obj;
            
            return (X.Equals(p.X) && Y.Equals(p.Y));
        }

        public bool Equals(Point p, int decimals)
        {
            // With decimals 2 the tolerance is 0.01, so X values 1.004 and 1.012 (difference
            // 0.008) count as close.
            double tolerance = Math.Pow(0.1, decimals);

            bool xClose = Math.Abs(X - p.X) <= tolerance;
            bool yClose = Math.Abs(Y - p.Y) <= tolerance;

            return xClose && yClose;
        }

        public override int GetHashCode()
        {
            // Equal points always share X, so hashing X alone is consistent with Equals; points on
            // the same vertical line collide.
            return X.GetHashCode();
        }
    }

    public class MyComparer : IComparer<Point>
    {
        public int Compare(Point x, Point y)
        {
            Debug.WriteLine("MyComparer.Compare");
            return x.CompareTo(y);
        }
    }
}
