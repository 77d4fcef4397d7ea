// Stands in for the maker's calculation library: its arithmetic helpers (HoroCalc202x.Functions).
using System;

namespace HoroCalc202x
{
    public static class Functions
    {
        /// <summary>Reduces a value to 0 ≤ result &lt; modulus, e.g. 45.5 by 30 gives 15.5 and -10 by 360 gives 350.</summary>
        public static double Expunger(double value, double modulus)
        {
            return value - modulus * Math.Floor(value / modulus);
        }
    }
}
