/*
 * Compares doubles after rounding both to a given number of decimals, so differences below that
 * precision are ignored.
 */
using System;

namespace Alrotra.Math
{
    static public class NumberTool
    {
        static public bool EqualsTo(this double d1, double d2, int precision = 6)
        {
            // Math.Round rounds midpoints to even and throws for a precision outside 0 to 15; with
            // 6, 1.0000004 and 1.0 both round to 1.0.
            double a = System.Math.Round(d1, precision);
            double b = System.Math.Round(d2, precision);
            return a.Equals(b);
        }

        static public bool LesserOrEqualsTo(this double d1, double d2, int precision = 6)
        {
            double a = System.Math.Round(d1, precision);
            double b = System.Math.Round(d2, precision);
            return a <= b;
        }

        static public bool GreaterOrEqualsTo(this double d1, double d2, int precision = 6)
        {
            double a = System.Math.Round(d1, precision);
            double b = System.Math.Round(d2, precision);
            return a >= b;
        }
    }
}
