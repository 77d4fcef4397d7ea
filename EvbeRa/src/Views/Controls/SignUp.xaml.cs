/*
 * Drives a sign-up form: labels and placeholders are filled from the interface language model, and
 * input is checked live as the user types and again on submit. A valid submit goes through two
 * server steps. SignUpStep1 checks the email is free and creates the account, then SignUpStep2
 * fetches the user and saves the login locally only if the account is verified. The loading popup
 * opened in step one is closed on every failure path inside the steps, and by the click handler on
 * success before it opens the side bar.
 */
using EvbeRa.API;
using EvbeRa.Classes;
using EvbeRa.Interfaces;
using EvbeRa.Models;
using EvbeRa.Models.AstroAPIModel;
using EvbeRa.Views.Forms;
using Rg.Plugins.Popup.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignUp : ContentView
    {
        public SignUp()
        {
            InitializeComponent();
            LoadInterface();
        }

        public async Task LoadInterface()
        {
            // Every control text is set inside one main-thread call, so this is safe to run from
            // the constructor or from a background language reload.
            await Device.InvokeOnMainThreadAsync(() =>
            {
                signUpHeadingLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.SignUpHeading;
                Name.Text = Globals.InterfaceLangModel.Horoscope.P1.Name;
                EmailId.Text = Globals.InterfaceLangModel.Horoscope.P1.Email;
                Pass.Text = Globals.InterfaceLangModel.Horoscope.P1.Password;


                txtName.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.Name;
                txtEmail.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.Email;
                txtPassword.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.Password;
                ButtonContinue.Text = Globals.InterfaceLangModel.Horoscope.P1.SignUp;
                lblName.Text = Globals.InterfaceLangModel.Horoscope.P1.NameRequired;
                lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                lblPassword.Text = Globals.InterfaceLangModel.Horoscope.P1.PasswordRequired;
            });
        }

        private async void ButtonContinue_Clicked(object sender, EventArgs e)
        {
            // The check passes if there is internet access or if a WiFi profile is present, even
            // when that WiFi has no internet.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet || Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi)) //Check if there is a network connection
            {
                var userLoginInfo = new UserLoginInfo();

                string userName, emailId, pass;

                userName = txtName.Text;
                emailId = txtEmail.Text;
                pass = txtPassword.Text;

                /// Check all textboxes
                if (string.IsNullOrEmpty(userName))
                {
                    lblName.IsVisible = true;
                    return;
                }

                // IsValidEmail shows the email error label and sets its text itself, so this
                // branch only has to stop.
                if (!IsValidEmail(emailId))
                {
                    return;
                }

                if (string.IsNullOrEmpty(pass))
                {
                    lblPassword.IsVisible = true;
                    return;
                }

                // Values are trimmed only after validation, so a name made only of spaces passes
                // the empty check and is stored as an empty string.
                userLoginInfo.Name = userName.Trim();
                userLoginInfo.EmailId = emailId.Trim();
                // The trimmed password is passed through Encryption.Encrypt with a fixed key
                // string before it is placed in the login info sent to the server.
                userLoginInfo.Password = Encryption.Encrypt(pass.Trim(), "Sorry, can't share the password");

                userLoginInfo.Platform = AuthPlatform.Email;

                // A false result means the step methods have already closed the loading popup and
                // shown the matching alert, so nothing more is done here.
                if (await SignUpStep1(userLoginInfo) == true)
                {
                    Globals.ClosePopup();
                    await Application.Current.MainPage.Navigation.PushModalAsync(new SideBar());
                }
            }
            else
                await PopupNavigation.Instance.PushAsync(new AlertPopUp("Alert", "There is no network connection."));
        }

        /// <summary>
        /// Check that the email id is not taken yet and create the user
        /// </summary>
        /// <param name="userLoginInfo"></param>
        private async Task<bool> SignUpStep1(UserLoginInfo userLoginInfo)
        {
            try
            {
                // The loading screen stays open on success and is closed by the caller, which
                // calls Globals.ClosePopup before navigating.
                await PopupNavigation.Instance.PushAsync(new LoadScreen());

                if (await AstroAPI.IsUserExist(userLoginInfo.EmailId.Trim()))
                {
                    Globals.ClosePopup();
                    await PopupNavigation.Instance.PushAsync(new AlertPopUp("Alert", "Someone's already using that email."));
                    return false;
                }

                if (await AstroAPI.CreateUser(userLoginInfo))
                {
                    // When step two returns false, it has already closed the loading screen and
                    // shown its own alert, so control falls through to return false. Exceptions
                    // from step two are caught below, because it is awaited inside this try.
                    if (await SignUpStep2(userLoginInfo) == true)
                        return true;
                }
                else
                {
                    Globals.ClosePopup();
                    await PopupNavigation.Instance.PushAsync(new AlertPopUp("Error", "Sorry! We couldn't create your account. Please try again."));
                }
            }
            catch (Exception ex)
            {
                Globals.ClosePopup();
                // The raw exception message is shown to the user as the alert text.
                await PopupNavigation.Instance.PushAsync(new AlertPopUp("Error", ex.Message));
            }

            return false;
        }

        /// <summary>
        /// Fetch the created user and store the Login details if the account is verified
        /// </summary>
        /// <param name="userLoginInfo"></param>
        private async Task<bool> SignUpStep2(UserLoginInfo userLoginInfo)
        {
            UserLoginModel result = await AstroAPI.GetUser(userLoginInfo.EmailId.Trim());
            string resEmailId = result.Data.Email;
            bool resVerified = result.Data.Verified;

            // An account that exists but is not yet verified takes the else branch, so the caller
            // does not navigate and the user is told to check their email.
            if (resEmailId != null && resVerified == true)
            {
                // Globals.LoginModel is filled before the SQLite calls so the stored login
                // reflects the new user.
                Globals.LoginModel = new LoginModel();
                Globals.LoginModel.Name = result.Data.Name;
                Globals.LoginModel.EmailId = result.Data.Email;
                Globals.LoginModel.Active = true;

                // A stored login row is updated if one exists, otherwise a new one is inserted,
                // which keeps at most the one row this method writes.
                if (DependencyService.Get<ISQLite>().GetUserLoginInfo() != null)
                    DependencyService.Get<ISQLite>().UpdateUserLoginInfo();

                else
                    DependencyService.Get<ISQLite>().InsertUserLoginInfo();

                return true;
            }
            else
            {
                Globals.ClosePopup();
                await PopupNavigation.Instance.PushAsync(new AlertPopUp("Alert", "Thank you for signing up with Obralin.com. We have sent you an email to validate your Email ID. The Email has the verification link which will activate your memberships." + Environment.NewLine + Environment.NewLine +
                    "The email should reach you within 5 minutes. Just check your inbox and if it is not there also check your SPAM/JUNK mail folder as sometimes the mail gets deposited there instead of the inbox." + Environment.NewLine + Environment.NewLine +
                    "Once you activate your account you can enjoy the benefits of membership."));
            }

            return false;
        }

        /// <summary>
        /// Validate the email id and display the error
        /// </summary>
        /// <param name="emailId">Email id</param>
        private bool IsValidEmail(string emailId)
        {
            if (string.IsNullOrEmpty(emailId))
            {
                lblEmail.IsVisible = true;

                // The text is reset here because a previous invalid-format check may have left the
                // EmailValid message in this label.
                lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;

                return false;
            }

            if (!Globals.IsValidEmail(emailId))
            {
                lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailValid;
                lblEmail.IsVisible = true;

                return false;
            }

            return true;
        }

        private void Validate(object sender, TextChangedEventArgs e)
        {
            // ClassId values come from the form's markup, and an entry with any other ClassId
            // changes nothing. For example, typing "a@" into the email entry shows EmailValid, and
            // clearing it shows EmailRequired.
            switch (((Entry)sender).ClassId)
            {
                case "Name":
                    if (!string.IsNullOrEmpty(e.NewTextValue))
                    {
                        lblName.IsVisible = false;
                    }
                    else
                    {
                        lblName.IsVisible = true;
                    }
                    break;

                case "Email":
                    if (!string.IsNullOrEmpty(e.NewTextValue))
                    {
                        // The label is hidden first, then shown again with the format message only
                        // if the text is not a valid address.
                        lblEmail.IsVisible = false;
                        if (!Globals.IsValidEmail(e.NewTextValue))
                        {
                            lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailValid;
                            lblEmail.IsVisible = true;
                        }
                        else { lblEmail.IsVisible = false;  }
                    }
                    else
                    {
                        lblEmail.IsVisible = true;
                        lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                    }
                    break;

                case "Password":
                    // Only emptiness is checked for the password. Any non-empty text, including
                    // spaces, hides the error.
                    if (!string.IsNullOrEmpty(e.NewTextValue))
                    {
                        lblPassword.IsVisible = false;
                    }
                    else
                    {
                        lblPassword.IsVisible = true;
                    }
                    break;
            }
        }
    }
}
