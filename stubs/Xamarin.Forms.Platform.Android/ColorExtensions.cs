// Stand-in for Xamarin.Forms' Android colour conversion (ColorExtensions.ToAndroid).
using AColor = Android.Graphics.Color;

namespace Xamarin.Forms.Platform.Android
{
    public static class ColorExtensions
    {
        /// <summary>A Forms colour as Android's; the default colour (none set) draws nothing.</summary>
        public static AColor ToAndroid(this Color self)
        {
            if (self.IsDefault)
                return AColor.Transparent;
            return new AColor(ToByte(self.R), ToByte(self.G), ToByte(self.B), ToByte(self.A));
        }

        static byte ToByte(double component) => (byte)System.Math.Round(component * 255);
    }
}
