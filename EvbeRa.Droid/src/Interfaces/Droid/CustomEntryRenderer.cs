/*
 * Applies to every Entry and replaces its native control's background with a transparent colour.
 * That removes the default Android field underline and its outline drawing.
 */
using Android.Content;
using Android.Graphics.Drawables;
using EvbeRa.Interfaces.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Entry), typeof(CustomEntryRenderer))]
namespace EvbeRa.Interfaces.Droid
{
    public class CustomEntryRenderer : EntryRenderer
    {
        public CustomEntryRenderer(Context context) : base(context)
        {
            AutoPackage = false;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (Control != null)
            {
                // This runs for each element change once the native control exists.
                Control.Background = new ColorDrawable(Android.Graphics.Color.Transparent);

            }
        }
    }
}
