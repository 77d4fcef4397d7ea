using Xamarin.Forms;

namespace EvbeRa.Classes
{
    /// <summary>
    /// Button with a two-colour gradient, from StartColor to EndColor, held as bindable properties so
    /// they can be set from XAML or bindings. This class only stores the values; the renderer draws
    /// them.
    /// </summary>
    public class GradientButton : Button
    {
        /// <summary>
        /// Horizontal runs the gradient from left to right, Vertical from top to bottom.
        /// </summary>
        public enum GradientOrientationStates
        {
            Horizontal,
            Vertical
        }

        public static readonly BindableProperty StartColorProperty =
            Xamarin.Forms.BindableProperty.Create("StartColor", typeof(Color), typeof(GradientButton), Color.Default);

        public static readonly BindableProperty EndColorProperty =
            Xamarin.Forms.BindableProperty.Create("EndColor", typeof(Color), typeof(GradientButton), Color.Default);

        public static readonly BindableProperty GradientOrientationProperty =
            Xamarin.Forms.BindableProperty.Create("GradientOrientation", typeof(GradientOrientationStates), typeof(GradientButton), GradientOrientationStates.Horizontal);

        public Color StartColor
        {
            set { SetValue(StartColorProperty, value); }
            get { return (Color)GetValue(StartColorProperty); }
        }

        public Color EndColor
        {
            set { SetValue(EndColorProperty, value); }
            get { return (Color)GetValue(EndColorProperty); }
        }

        public GradientOrientationStates GradientOrientation
        {
            set { SetValue(GradientOrientationProperty, value); }
            get { return (GradientOrientationStates)GetValue(GradientOrientationProperty); }
        }
    }
}
