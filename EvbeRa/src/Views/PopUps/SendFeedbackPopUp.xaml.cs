/*
 * Collects written feedback in a popup and hands it to the platform mail composer through
 * Xamarin.Essentials. Its heading, placeholder and buttons take their texts from the global
 * interface language model when the popup is built. Close only pops the popup. Send checks the
 * text, pops the popup, then opens the composer, whose subject is the app name followed by the
 * feedback heading.
 */
using EvbeRa.Interfaces;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendFeedbackPopUp : PopupPage
    {
        public SendFeedbackPopUp()
        {
            InitializeComponent();
            // The constructor does not await this call, so it does not wait for the texts to be
            // set.
            LoadInterface();
        }
        public async Task LoadInterface()
        {
            await Device.InvokeOnMainThreadAsync(() =>
            {
                lblHeading.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.SendFeedback;
                txtFeedback.Placeholder = Classes.Globals.InterfaceLangModel.Horoscope.P1.FeedbackPlaceholder;
                btnSend.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.Send;
                btnClose.Text = Classes.Globals.InterfaceLangModel.Horoscope.P1.Close;
            });
        }

        private async void btnClose_Clicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }

        /// <summary>
        /// Hands the text to the email composer, addressed to the product; an empty text sends
        /// nothing and keeps the popup open.
        /// </summary>
        private async void btnSend_Clicked(object sender, EventArgs e)
        {
            // Text made only of spaces, such as "   ", also counts as empty.
            if (string.IsNullOrWhiteSpace(txtFeedback.Text))
            {
                DependencyService.Get<ISQLite>().TostMessage(Classes.Globals.InterfaceLangModel.Horoscope.P1.FeedbackEmpty);
                return;
            }
            // The popup is taken off the stack before the composer opens, so it is already gone
            // when the person comes back from mail.
            await PopupNavigation.Instance.PopAsync();
            await Email.ComposeAsync(new EmailMessage
            {
                Subject = Classes.Globals.InterfaceLangModel.Horoscope.P1.AppName + " " + Classes.Globals.InterfaceLangModel.Horoscope.P1.SendFeedback,
                Body = txtFeedback.Text,
                To = new List<string> { "support@obralin.example" }
            });
        }
    }
}
