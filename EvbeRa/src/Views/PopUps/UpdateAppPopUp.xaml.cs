/*
 * Shows a popup that asks the user to update the app. Its heading, subheading and two button texts
 * are filled from the global interface language model on the UI thread. "Later" just closes the
 * popup, while "Update" closes it and then opens the app's Play Store page.
 */
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateAppPopUp : Rg.Plugins.Popup.Pages.PopupPage
    {
        public UpdateAppPopUp()
        {
            InitializeComponent();
            // A constructor cannot await; the texts are set on the UI thread.
            _ = LoadInterface();           
        }

        /// <summary>
        /// All four texts come from the same nested P1 section of the global language model.
        /// </summary>
        public async Task LoadInterface()
        {
            await Device.InvokeOnMainThreadAsync(() =>
            {
                lblHeading.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.UpdateHeading;
                lblSubheading.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.UpdateSubheading;
                btnUpdate.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.UpdateNow;
                btnLater.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.Later;
            });
        }

        private async void btnLater_Clicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }

        private async void btnUpdate_Clicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
            // The popup is popped first, and the store URL is the details address with this app's
            // package name appended.
            await Launcher.OpenAsync(new Uri("http://play.google.com/store/apps/details?id=" + AppInfo.PackageName));
        }
    }
}
