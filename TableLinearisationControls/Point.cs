/*
 * A point whose coordinates are kept as text. Ordering parses X as a double in the current
 * culture, while equality compares both strings exactly.
 */
using System;

namespace TableLinearisationControls
{
    public class Point:IComparable<Point>
    {
        public string X { get; set; }
        public string Y { get; set; }

        public Point() { }

        public Point(string x, string y)
        {
            X = x;
            Y = y;
        }

        public override string ToString()
        {
            return String.Format("{0};{1}", X.ToString(), Y.ToString());
        }

        public int CompareTo(Point other)
        {
            // Only X decides the order, so points with equal X but different Y compare as 0. Text
            // that does not parse throws FormatException.
            return double.Parse(X).CompareTo(double.Parse(other.X));
        }

        public override bool Equals(object obj)
        {
            if (obj == null || obj.GetType() != this.GetType()) return false;
            Point op2 = (Point)obj;
            return X.Equals(op2.X) && Y.Equals(op2.Y);
        }

        public override int GetHashCode()
        {
            return X.GetHashCode();
        }
    }
}
