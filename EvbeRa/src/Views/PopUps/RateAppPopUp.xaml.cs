/*
 * Shows a popup asking the user to rate the app. Its texts come from the global interface language
 * model. "No" sets a stored never-show flag, and "Yes" closes the popup, then opens the app's
 * store page.
 */
using EvbeRa.Models.datamodel;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RateAppPopUp : PopupPage
    {
        public RateAppPopUp()
        {
            InitializeComponent();
            // The call is not awaited, so the constructor can return before the texts are set;
            // those assignments run on the main thread.
            LoadInterface();
        }
        public async Task LoadInterface()
        {
            await Device.InvokeOnMainThreadAsync(() =>
            {
                lblHeading.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.AppName;
                lblSubheading.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.RateSubheading;
                btnYes.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.Yes;
                btnNo.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.No;
            });

        }
        private async void btnNo_Clicked(object sender, System.EventArgs e)
        {
            ApplikeModel.Applike applike = ApplikeModel.Get();
            // The record is written only when the flag changes, so repeated taps cause no extra
            // update.
            if (!applike.IsNeverShow)
            {
                applike.IsNeverShow = true;
                ApplikeModel.Update(applike);
            }
            await PopupNavigation.Instance.PopAsync();
        }

        private async void btnYes_Clicked(object sender, EventArgs e)
        {
            // The popup closes before the store page opens.
            await PopupNavigation.Instance.PopAsync();
            // The store link is built from the running app's own package name.
            await Launcher.OpenAsync(new Uri("http://play.google.com/store/apps/details?id=" + AppInfo.PackageName));
        }
    }
}
