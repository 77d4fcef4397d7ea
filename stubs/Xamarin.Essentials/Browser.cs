// Stand-in for Xamarin.Essentials' Browser on Android: hands a view intent for the address to the OS.
using System.Threading.Tasks;
using Android.Content;

namespace Xamarin.Essentials
{
    public enum BrowserLaunchMode
    {
        SystemPreferred = 0,
        External = 1
    }

    public static class Browser
    {
        /// <summary>
        /// The mode only picks between a browser tab inside the app and the browser app; either
        /// way the OS is asked to view the address.
        /// </summary>
        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            Android.App.Application.Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri)));
            return Task.CompletedTask;
        }
    }
}
