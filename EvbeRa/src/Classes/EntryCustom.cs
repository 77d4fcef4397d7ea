/*
 * Extends Entry with four bindable styling properties: border colour, border width, corner radius
 * and a curved-corners switch. Each is wrapped by a CLR property over GetValue and SetValue.
 */
using Xamarin.Forms;

namespace EvbeRa.Classes
{
    public class EntryCustom : Entry
    {
        public static readonly BindableProperty BorderColorProperty =
            Xamarin.Forms.BindableProperty.Create("BorderColor", typeof(Color), typeof(EntryCustom), Color.Gray);

        /// <summary>
        /// Device.OnPlatform takes its values in iOS, Android, Windows Phone order, so width is 1
        /// on iOS and 2 on the others, and the radius below is likewise 6.0 against 7.0.
        /// </summary>
        public static readonly BindableProperty BorderWidthProperty =
            Xamarin.Forms.BindableProperty.Create("BorderWidth", typeof(int), typeof(EntryCustom), Device.OnPlatform(1, 2, 2));

        /// <summary>
        /// The default must match the declared type, hence 6.0 and 7.0 written as doubles; an int
        /// default would be rejected by BindableProperty.Create.
        /// </summary>
        public static readonly BindableProperty CornerRadiusProperty =
            Xamarin.Forms.BindableProperty.Create("CornerRadius", typeof(double), typeof(EntryCustom), Device.OnPlatform(6.0, 7.0, 7.0));
        
        public static readonly BindableProperty IsCurvedCornersEnabledProperty =
            Xamarin.Forms.BindableProperty.Create("IsCurvedCornersEnabled", typeof(bool), typeof(EntryCustom), true);
        
        public Color BorderColor
        {
            set { SetValue(BorderColorProperty, value); }
            get { return (Color)GetValue(BorderColorProperty); }
        }

        public int BorderWidth
        {
            set { SetValue(BorderWidthProperty, value); }
            get { return (int)GetValue(BorderWidthProperty); }
        }

        public double CornerRadius
        {
            set { SetValue(CornerRadiusProperty, value); }
            get { return (double)GetValue(CornerRadiusProperty); }
        }

        public bool IsCurvedCornersEnabled
        {
            set { SetValue(IsCurvedCornersEnabledProperty, value); }
            get { return (bool)GetValue(IsCurvedCornersEnabledProperty); }
        }
    }
}
