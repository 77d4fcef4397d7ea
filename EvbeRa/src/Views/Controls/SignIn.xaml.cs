/*
 * Builds a sign-in panel whose texts come from the loaded interface language model. It checks the
 * email and password fields as the user types and again on submit, then runs a two-step server
 * check before opening the side bar. Submitting needs network access and encrypts the trimmed
 * password before asking the API whether it matches. Only then is the user record fetched, and it
 * must be verified. A verified user becomes the global login model and is saved to local storage,
 * and server-side failures or exceptions close the loading popup and show an alert or an inline
 * message.
 */
using System;
using System.Threading.Tasks;
using System.Linq;
using EvbeRa.API;
using EvbeRa.Classes;
using EvbeRa.Interfaces;
using EvbeRa.Models;
using EvbeRa.Models.AstroAPIModel;
using EvbeRa.Views.Forms;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace EvbeRa.Views.Controls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignIn : ContentView
    {
        #region UI Events
        public SignIn()
        {
            InitializeComponent();
            LoadInterface();
        }
        /// <summary>
        /// Copies the localized texts onto the labels, placeholders and button on the main thread;
        /// the constructor calls this, so Globals.InterfaceLangModel must already be loaded when
        /// the control is created.
        /// </summary>
        public async Task LoadInterface()
        {
            await Device.InvokeOnMainThreadAsync(() =>
            {
                signInHeadingLbl.Text = Globals.InterfaceLangModel.Horoscope.P1.SignInHeading;
                EmailId.Text = Globals.InterfaceLangModel.Horoscope.P1.Email;
                txtEmail.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.Email;
                Pass.Text = Globals.InterfaceLangModel.Horoscope.P1.Password;
                txtPassword.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.Password;
                Forget.Text = Globals.InterfaceLangModel.Horoscope.P1.ForgotPassword;
                EmailLogIn.Text = Globals.InterfaceLangModel.Horoscope.P1.SignIn;
                lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                lblPassword.Text = Globals.InterfaceLangModel.Horoscope.P1.PasswordRequired;
            });
        }

        private async void ButtonEmail_Clicked(object sender, EventArgs e)
        {
            // Goes ahead when the device reports internet access or has a WiFi profile, so a WiFi
            // connection without confirmed internet still reaches the API call.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet || Connectivity.ConnectionProfiles.Contains(ConnectionProfile.WiFi))
            {
                UserLoginInfo userLoginInfo = new UserLoginInfo();
                string emailId = txtEmail.Text;
                string password = txtPassword.Text;
                // IsValidEmail sets and shows the email label itself, so returning here leaves
                // that feedback on screen.
                if (!IsValidEmail(emailId))
                    return;
                if (string.IsNullOrEmpty(password))
                {
                    lblPassword.Text = Globals.InterfaceLangModel.Horoscope.P1.PasswordRequired;
                    lblPassword.IsVisible = true;
                    return;
                }
                // Values are trimmed only after validation, so surrounding spaces are not sent,
                // and the password goes to the API only in encrypted form.
                userLoginInfo.EmailId = emailId.Trim();
                userLoginInfo.Password = Encryption.Encrypt(password.Trim(),"ENCRYPTION_KEY_PLACEHOLDER");
                userLoginInfo.Platform = AuthPlatform.Email;
                // On success the sign-in popup is closed and the side bar is pushed modally; on
                // failure the step methods have already shown their message.
                var valid = await SignInStep1(userLoginInfo);
                if (valid)
                {
                    Globals.ClosePopup();
                    await Application.Current.MainPage.Navigation.PushModalAsync(new SideBar());
                }
            }
            else
            {
                await PopupNavigation.Instance.PushAsync(new AlertPopUp("Alert", "There is no network connection."));
            }

        }

        private async void ForgotPassword(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PushAsync(new PopUps.ForgotPassword());
        }

        /// <summary>
        /// Returns true only when SignInStep2 succeeds. For email sign-in, the response's error
        /// flag decides whether the check passed and its data flag whether the password matches,
        /// while other platforms only check that the user exists. The LoadScreen pushed here is
        /// closed on each failure path, but no popup is closed here on success.
        /// </summary>
        private async Task<bool> SignInStep1(UserLoginInfo userLoginInfo)
        {
            try
            {
                bool valid = false;
                bool isPasswordValid = false;
                await PopupNavigation.Instance.PushAsync(new LoadScreen());
                isPasswordValid = false;
                if (userLoginInfo.Platform == AuthPlatform.Email)
                {
                    dynamic message = await AstroAPI.IsPasswordValid(userLoginInfo.EmailId, userLoginInfo.Password);
                    var hasError = Convert.ToBoolean(message.error);

                    // Example: error false with data true gives valid and isPasswordValid both
                    // true and leads to SignInStep2, while error false with data false reaches the
                    // inline invalid-password message.
                    if (hasError)
                    {
                        valid = false;
                        isPasswordValid = false;
                    }
                    else
                    {
                        valid = true;
                        isPasswordValid = Convert.ToBoolean(message.data);
                    }
                }
                else
                    valid = await AstroAPI.IsUserExist(userLoginInfo.EmailId.Trim());
                if (valid)
                {
                    if (isPasswordValid && userLoginInfo.Platform == AuthPlatform.Email)
                    {
                        if (await SignInStep2(userLoginInfo))
                            return true;
                    }
                    else if (userLoginInfo.Platform == AuthPlatform.Gmail || userLoginInfo.Platform == AuthPlatform.Facebook)
                    {
                        if (await SignInStep2(userLoginInfo))
                            return true;
                    }
                    else
                    {
                        // Reached only for email sign-in when the response had no error but the
                        // password did not match; the message goes under the password field rather
                        // than in a popup.
                        Globals.ClosePopup();
                        lblPassword.Text = Globals.InterfaceLangModel.Horoscope.P1.PasswordValid;
                        lblPassword.IsVisible = true;
                    }
                }
                else
                {
                    // Reached when the email response carried an error or, on other platforms, the
                    // user does not exist; social platforms get the word "account" and email gets
                    // "id".
                    Globals.ClosePopup();
                    string suffix = null;
                    if (userLoginInfo.Platform == AuthPlatform.Gmail || userLoginInfo.Platform == AuthPlatform.Facebook)
                        suffix = "account";
                    else
                        suffix = "id";
                    // The platform enum name is put straight into the message, giving for example
                    // "This Email id is not associated with a Obralin account."
                    await PopupNavigation.Instance.PushAsync(new AlertPopUp("Alert", $"This {userLoginInfo.Platform} {suffix} is not associated with a Obralin account. " +
                        $"Please try using a different {userLoginInfo.Platform} {suffix}."));
                }
            }
            catch (Exception ex)
            {
                // Exceptions from both steps end here, including those from SignInStep2, so their
                // raw message is shown in an error popup and false is returned.
                Globals.ClosePopup();
                await PopupNavigation.Instance.PushAsync(new AlertPopUp("Error", ex.Message));
            }
            return false;
        }
        
        /// <summary>
        /// Fetches the user record and accepts it only when it has an email and is marked verified.
        /// It then fills Globals.LoginModel and stores the login locally through the ISQLite
        /// service, updating the stored record if one exists or inserting it otherwise.
        /// </summary>
        private async Task<bool> SignInStep2(UserLoginInfo userLoginInfo)
        {
            UserLoginModel loginModel = await AstroAPI.GetUser(userLoginInfo.EmailId.Trim());
            string email = loginModel.Data.Email;
            bool verified = loginModel.Data.Verified;
            if (email != null && verified == true)
            {
                Globals.LoginModel = new LoginModel();
                Globals.LoginModel.Name = loginModel.Data.Name;
                Globals.LoginModel.EmailId = loginModel.Data.Email;
                Globals.LoginModel.Active = true;
                var localData = DependencyService.Get<ISQLite>().GetUserLoginInfo();
                if (localData != null) DependencyService.Get<ISQLite>().UpdateUserLoginInfo();
                else DependencyService.Get<ISQLite>().InsertUserLoginInfo();
                return true;
            }
            else
            {
                // A missing email or an unverified account closes the loading popup and shows the
                // verification reminder, so the caller does nothing further.
                Globals.ClosePopup();
                await PopupNavigation.Instance.PushAsync(new AlertPopUp("Alert", "Your account is not verified, please check the verification mail."));
            }
            return false;
        }
        /// <summary>
        /// Runs on each text change, and the entry's ClassId picks which field is checked. Entries
        /// must carry the ClassId Email or Password, and any other value is ignored.
        /// </summary>
        void Validate(object sender, TextChangedEventArgs e)
        {
            string classid = ((Entry)sender).ClassId;
            switch (classid)
            {
                case "Email":
                    {
                        if (!string.IsNullOrEmpty(e.NewTextValue))
                        {
                            // The label is hidden first and shown again with the format message
                            // only while the text fails Globals.IsValidEmail.
                            lblEmail.IsVisible = false;
                            if (!Globals.IsValidEmail(e.NewTextValue))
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
                            lblEmail.IsVisible = true;
                            lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                        }
                    }
                    break;
                case "Password":
                    {
                        if (!string.IsNullOrEmpty(e.NewTextValue))
                        {
                            lblPassword.IsVisible = false;
                        }
                        else
                        {
                            lblPassword.IsVisible = true;
                            lblPassword.Text = Globals.InterfaceLangModel.Horoscope.P1.PasswordRequired;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Used on submit: empty text shows the required message and malformed text the format
        /// message, and both return false. Unlike Validate, it also catches a field the user never
        /// typed in.
        /// </summary>
        private bool IsValidEmail(string emailId)
        {
            if (string.IsNullOrEmpty(emailId))
            {
                lblEmail.IsVisible = true;
                lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailRequired;
                return false;
            }
            else if (!Globals.IsValidEmail(emailId))
            {
                lblEmail.Text = Globals.InterfaceLangModel.Horoscope.P1.EmailValid;
                lblEmail.IsVisible = true;
                return false;
            }
            return true;
        }
        #endregion
    }
}
