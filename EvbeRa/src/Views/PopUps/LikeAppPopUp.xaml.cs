/*
 * Shows a popup asking whether the user likes the app, with button texts taken from the interface
 * language model on the main thread. Each button first resets the stored like count unless the
 * never-show flag is set, then closes this popup. Yes then opens the rate-app popup, No opens the
 * feedback popup, and Can't decide only closes.
 */
using EvbeRa.Classes;
using EvbeRa.Models.datamodel;
using EvbeRa.Views.Screen;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LikeAppPopUp : Rg.Plugins.Popup.Pages.PopupPage
    {
        public LikeAppPopUp()
        {
            InitializeComponent();
            // Called without await, so the constructor does not wait for the button and label
            // texts to be set.
            LoadInterface();
        }

        public async Task LoadInterface()
        {
            await Device.InvokeOnMainThreadAsync(() =>
            {
                lblHeading.Text = Globals.InterfaceLangModel.Horoscope.P1.AppName;
                lblSubheading.Text = Globals.InterfaceLangModel.Horoscope.P1.LikeSubheading;
                btnYes.Text = Globals.InterfaceLangModel.Horoscope.P1.Yes;
                btnNo.Text = Globals.InterfaceLangModel.Horoscope.P1.No;
                btnCantDecide.Text = Globals.InterfaceLangModel.Horoscope.P1.CantDecide;
            });
        }

        private async void btnNo_Clicked(object sender, EventArgs e)
        {
            UpdateLikeCount();
            // Popping first lets the next popup replace this one instead of stacking above it.
            await PopupNavigation.Instance.PopAsync(true);
            await PopupNavigation.Instance.PushAsync(new SendFeedbackPopUp(), true);
        }

        private async void btnYes_Clicked(object sender, EventArgs e)
        {
            UpdateLikeCount();
            await PopupNavigation.Instance.PopAsync(true);
            await PopupNavigation.Instance.PushAsync(new RateAppPopUp(), true);
        }

        private async void btnCantDecide_Clicked(object sender, EventArgs e)
        {
            UpdateLikeCount();
            await PopupNavigation.Instance.PopAsync(true);
        }

        private void UpdateLikeCount()
        {
            var data = ApplikeModel.Get();

            // If IsNeverShow is false
            if (!data.IsNeverShow)
            {
                // The reset is saved only while the popup may still be shown again.
                data.LikeCount = 0;
                ApplikeModel.Update(data);
            }
        }
    }
}
