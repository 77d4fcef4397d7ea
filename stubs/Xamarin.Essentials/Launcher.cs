// Stand-in for Xamarin.Essentials' Launcher on Android: hands a view intent for the address to the OS,
// which opens the app that handles it.
using System;
using System.Threading.Tasks;
using Android.Content;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            Android.App.Application.Context.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(uri.AbsoluteUri)));
            return Task.CompletedTask;
        }
    }
}
