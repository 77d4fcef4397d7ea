/*
 * Gives EntryCustom fields on Android a rounded, bordered background when curved corners are
 * enabled, plus 12 dp horizontal padding whether or not the corners are curved. DpToPixels
 * converts density-independent values into pixels through the display metrics.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Util;
using EvbeRa.Classes;
using EvbeRa.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(EntryCustom), typeof(EntryCustomRenderer))]
namespace EvbeRa.Droid
{
    [Obsolete]
    public class EntryCustomRenderer : EntryRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null)
            {
                var customEntry = (EntryCustom)Element;
                if (customEntry.IsCurvedCornersEnabled)
                {
                    GradientDrawable gradientDrawable = new GradientDrawable();
                    gradientDrawable.SetShape(ShapeType.Rectangle);
                    gradientDrawable.SetColor(customEntry.BackgroundColor.ToAndroid());
                    gradientDrawable.SetStroke(customEntry.BorderWidth, customEntry.BorderColor.ToAndroid());
                    // CornerRadius is treated as dp and converted to pixels. BorderWidth goes to
                    // SetStroke unconverted, so it counts in pixels.
                    gradientDrawable.SetCornerRadius(DpToPixels(this.Context, Convert.ToSingle(customEntry.CornerRadius)));
                    Control.SetBackground(gradientDrawable);
                }

                // Only left and right padding change, to 12 dp each, and the current top and
                // bottom padding are kept. At density 2.0 that is 24 px per side.
                Control.SetPadding((int)DpToPixels(this.Context, Convert.ToSingle(12)), Control.PaddingTop, (int)DpToPixels(this.Context, Convert.ToSingle(12)), Control.PaddingBottom);
            }

        }

        public static float DpToPixels(Context context, float valueInDp)
        {
            DisplayMetrics metrics = context.Resources.DisplayMetrics;
            // ApplyDimension with Dip multiplies by the screen density. For example, 12 dp at
            // density 3.0 gives 36 px.
            return TypedValue.ApplyDimension(ComplexUnitType.Dip, valueInDp, metrics);
        }
    }
}
