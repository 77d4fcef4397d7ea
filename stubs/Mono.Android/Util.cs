// Stand-in for Android's display metrics and unit conversion (Android.Util).
using System;

namespace Android.Util
{
    /// <summary>The display's size and density; the defaults are Android's baseline screen (160 dpi).</summary>
    public class DisplayMetrics
    {
        public float Density { get; set; } = 1f;
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
    }

    public enum ComplexUnitType
    {
        Px = 0,
        Dip = 1
    }

    public static class TypedValue
    {
        /// <summary>Converts a size in the unit to pixels: a dip is 1/160 inch, density pixels each.</summary>
        public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics)
        {
            switch (unit)
            {
                case ComplexUnitType.Px:
                    return value;
                case ComplexUnitType.Dip:
                    return value * metrics.Density;
                default:
                    throw new ArgumentOutOfRangeException(nameof(unit));
            }
        }
    }
}
