/*
 * Runs a password recovery popup that sends an entered email address to the server. The
 * constructor fills every label from Globals.InterfaceLangModel, and Validate gives live feedback
 * as the user types. ButtonRecoverPassoword_Clicked checks the network and the email format, swaps
 * this popup for a loading screen, asks AstroAPI whether the user exists, then requests the reset.
 * Each outcome ends with an AlertPopUp describing the result.
 */
using EvbeRa.API;
using EvbeRa.Classes;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForgotPassword : PopupPage
    {       
        public ForgotPassword()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes to the controls that call creates.
            LoadInterface();
        }

        /// <summary>
        /// Sets each label, button and placeholder from the P1 language strings. lblEmail starts
        /// with the EmailRequired text.
        /// </summary>
        public async System.Threading.Tasks.Task LoadInterface()
        {
            // The labels are assigned on the UI thread. The constructor does not await this method.
            await Device.InvokeOnMainThreadAsync(() =>
            {              
                Heading.Text = Globals.InterfaceLangModel.Horoscope.P1.ForgotPasswordPage;
                SubHeading.Text = Globals.InterfaceLangModel.Horoscope.P1.RecoverPasswordHeading;
                Steps.Text = Globals.InterfaceLangModel.Horoscope.P1.RecoverPasswordSubheading;
                Email.Text = Globals.InterfaceLangModel.Horoscope.P1.Email;
                txtEmail.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.Email;
                ButtonRecoverPassoword.Text = Globals.InterfaceLangModel.Horoscope.P1.RecoverPassword;
                ButtonClose.Text = Globals.InterfaceLangModel.Horoscope.P1.Close;
                lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
            });
        }

        async void ButtonClose_Clicked(object sender, System.EventArgs e)
        {
            // Removes the top popup from the Rg popup stack, which is this form while it is
            // showing.
            await PopupNavigation.Instance.PopAsync();
        }

        async void ButtonRecoverPassoword_Clicked(object sender, System.EventArgs e)
        {
            try
            {
                // Goes ahead when there is full internet access, or when a WiFi profile exists
                // even if NetworkAccess reports something else.
                if (Connectivity.NetworkAccess == NetworkAccess.Internet || Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi))
                {                    
                    var emailId = txtEmail.Text;

                    // Validation runs before the popup is removed, so bad input leaves the form
                    // open with lblEmail showing the reason.
                    if (!IsValidEmail(emailId))
                    {
                        return;
                    }

                    // This form is replaced by a loading screen for the API calls. Every result
                    // branch below calls Globals.ClosePopup before it shows its alert.
                    await PopupNavigation.Instance.PopAsync();
                    await PopupNavigation.Instance.PushAsync(new Views.Forms.LoadScreen());

                    // A reset is requested only for an address the server reports as existing. An
                    // unknown address goes to the sign-up error instead.
                    if (await AstroAPI.IsUserExist(emailId.Trim()))
                    {
                        if (await AstroAPI.ForgotPassword(emailId.Trim()))
                        {
                            Globals.ClosePopup();
                            await PopupNavigation.Instance.PushAsync(new Views.Forms.AlertPopUp("Success", "We processed your password recovery request!" + Environment.NewLine + Environment.NewLine + "A password recovery link has been sent to your email id. Please check your email in a few minutes"
                                + Environment.NewLine + Environment.NewLine + "If you don't find the email in your inbox, please look in the Updates, Promotions & the Spam folders too."));
                        }
                        else
                        {
                            Globals.ClosePopup();
                            await PopupNavigation.Instance.PushAsync(new Views.Forms.AlertPopUp("Error", "Sorry! We couldn't send you a password retrieval link. Please try again."));
                        }
                    }
                    else
                    {
                        Globals.ClosePopup();
                        await PopupNavigation.Instance.PushAsync(new Views.Forms.AlertPopUp("Error", "Sorry! We couldn't send you a password retrieval link" + Environment.NewLine + "We ran into an error trying to send you the link. The error we encountered is below" + Environment.NewLine + Environment.NewLine + "* This email id does not exist. Please sign up."));
                    }
                }
                else
                {
                    // This form is not popped here, so the alert opens on top of it.
                    await PopupNavigation.Instance.PushAsync(new Views.Forms.AlertPopUp("Alert", "There is no network connection."));
                }
            }
            catch (Exception Ex)
            {
                // Any exception, whether from the network check, navigation or the API, leads to
                // Globals.ClosePopup and an alert showing the exception message.
                Globals.ClosePopup();
                await PopupNavigation.Instance.PushAsync(new Views.Forms.AlertPopUp("Error", Ex.Message));
            }
        }

        /// <summary>
        /// Returns false and shows lblEmail with a specific message. Null or empty input shows
        /// EmailRequired, and a bad format shows EmailValid. It never hides the label when the
        /// address is valid.
        /// </summary>
        bool IsValidEmail(string emailId)
        {
            if (string.IsNullOrEmpty(emailId))
            {
                lblEmail.IsVisible = true;
                lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                return false;
            }
            else if (Globals.IsValidEmail(emailId) == false)
            {
                lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailValid;
                lblEmail.IsVisible = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// TextChanged handler that picks its behaviour by the sender's ClassId. Only "Email" is
        /// handled, and other ids do nothing.
        /// </summary>
        void Validate(object sender, TextChangedEventArgs e)
        {
            switch ((sender as Entry).ClassId)
            {
                case ("Email"):

                    if (string.IsNullOrEmpty(e.NewTextValue) == false)
                    {
                        // Hides the message first, then shows it again with EmailValid if the
                        // format check fails. For example, typing "a" shows EmailValid, and a full
                        // valid address hides it.
                        lblEmail.IsVisible = false;
                        var result = Globals.IsValidEmail(e.NewTextValue);

                        if (result == false)
                        {
                            lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailValid;
                            lblEmail.IsVisible = true;
                        }
                        else
                        {
                            lblEmail.IsVisible = false;
                        }
                    }
                    else
                    {
                        // Clearing the field brings back the EmailRequired message.
                        lblEmail.IsVisible = true;
                        lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                    }
                    break;
            }
        }
    }
}
