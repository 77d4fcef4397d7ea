/*
 * Asks to confirm deleting one birth profile, identified by the id given when it is built. Labels
 * and buttons take their texts from the current interface language. Yes removes the row through
 * the ISQLite dependency service, closes the popup, then broadcasts the id.
 */
using EvbeRa.Classes;
using EvbeRa.Interfaces;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views.PopUps
{
    /// <summary>
    /// Asks before a birth profile is deleted. Yes deletes it and tells the profile list through
    /// MessagingCenter (UserDeletedMessage), so the list drops it; No only closes.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeleteUserPopUp : PopupPage
    {
        /// <summary>
        /// Subscribers must pair this string with sender type DeleteUserPopUp and an int argument,
        /// which is the deleted id.
        /// </summary>
        public const string UserDeletedMessage = "UserDeleted";

        private readonly int _id;

        public DeleteUserPopUp(int id)
        {
            _id = id;
            InitializeComponent();
            LoadInterface();
        }

        public async Task LoadInterface()
        {
            await Device.InvokeOnMainThreadAsync(() =>
            {
                lblHeading.Text = Globals.InterfaceLangModel.Horoscope.P1.AppName;
                lblSubheading.Text = Globals.InterfaceLangModel.Horoscope.P1.DeleteUser;
                btnYes.Text = Globals.InterfaceLangModel.Horoscope.P1.Yes;
                btnNo.Text = Globals.InterfaceLangModel.Horoscope.P1.No;
            });
        }

        private async void btnNo_Clicked(object sender, EventArgs e)
        {
            await PopupNavigation.Instance.PopAsync();
        }

        private async void btnYes_Clicked(object sender, EventArgs e)
        {
            // The row is deleted before the message is sent, so a list reacting to the message no
            // longer finds the profile in the store.
            DependencyService.Get<ISQLite>().DeleteUser(_id);
            await PopupNavigation.Instance.PopAsync();
            MessagingCenter.Send(this, UserDeletedMessage, _id);
        }
    }
}
