using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using EvbeRa.Views.PopUps;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace EvbeRa.Classes
{
    /// <summary>
    /// App-wide state: storage, the current language and its texts, the signed-in account and the
    /// chart of the profile being viewed.
    /// </summary>
    public static class Globals
    {
        #region Storage and language

        #endregion

        #region Horoscope

        #endregion

        #region Account

        #endregion

        #region App store

        /// <summary>
        /// Reads the store page of this app's package and shows UpdateAppPopUp when the store's
        /// version is newer than the installed one.
        /// </summary>
        public static async Task GetAndroidStoreAppVersion()
        {
            using (var client = new HttpClient())
            {
                var page = await client.GetStringAsync(StoreUrl + "/store/apps/details?id=" + AppInfo.PackageName + "&hl=en");
                var match = Regex.Match(page, @"Current Version.*?>\s*([0-9]+(\.[0-9]+)+)\s*<", RegexOptions.Singleline);
                if (match.Success && new Version(match.Groups[1].Value) > new Version(AppInfo.VersionString))
                {
                    Device.BeginInvokeOnMainThread(() => PopupNavigation.Instance.PushAsync(new UpdateAppPopUp()));
                }
            }
        }

        #endregion

        #region Older screens

        public static List<int> Predictions;

        #endregion
    }
}
