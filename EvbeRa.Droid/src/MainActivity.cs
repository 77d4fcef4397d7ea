/*
 * Android launcher activity that starts Xamarin.Forms with this activity and its saved state, then
 * loads the shared App.
 */
using Android.App;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace EvbeRa.Droid
{
    [Activity(MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Forms must be initialised before LoadApplication.
            Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(new App());
        }
    }
}
