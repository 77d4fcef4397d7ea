/*
 * Lists the profiles kept in local storage, numbers them, and lets the user open, edit, delete,
 * add and search them, or log in or sync. The constructor sets the row template, fills the header
 * texts and loads prediction ids into Globals, while every appearance of the page reloads the
 * profiles from the ISQLite service. The row handlers read the profile Id back from the tapped
 * element's ClassId and either push a page or open a popup. Search filters the in-memory list, and
 * leaving the search box reloads it from storage.
 */
using EvbeRa.Classes;
using EvbeRa.Interfaces;
using EvbeRa.Models;
using EvbeRa.Models.datamodel;
using EvbeRa.Models.UserDataModel;
using EvbeRa.Views.PopUps;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views.Screen
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectUser : ContentPage
    {
        /// <summary>
        /// Holds the list last read by LoadPage; the search handlers filter this list instead of
        /// reading storage again.
        /// </summary>
        public List<UserData> UserEntries { get; set; }
        long _backPressedTime;
        public SelectUser()
        {
            InitializeComponent();
            // The rows are built by LoadDataTemplate, which binds each row's ClassId to the
            // profile's Id for the handlers below.
            UserList.ItemTemplate = new DataTemplate(LoadDataTemplate);
            // LoadInterface is only called here, so the header texts and the login or sync panel
            // are set once per page instance.
            LoadInterface();
            LoadThumbData();
        }

        public async void LoadThumbData()
        {
            await GetThumbId();
        }

        public async Task GetThumbId()
        {
            // Stores the prediction ids from HomePageModel in Globals for use outside this page.
            Globals.Predictions = HomePageModel.GetPredicionId();
        }

        private async void ContentPage_Appearing(object sender, EventArgs e)
        {
            // Reloading on each appearance makes profiles added or edited on pushed pages show
            // when the user comes back.
            await LoadPage();
        }

        public async Task LoadInterface()
        {
            NavHead.Text = Globals.InterfaceLangModel.Horoscope.P1.AppName;
            SubHead.Text = Globals.InterfaceLangModel.Horoscope.P1.ChoosePerson;
            Searchboxtxtbox.Placeholder = Globals.InterfaceLangModel.Horoscope.P1.SearchUser + "...";
            NameHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Name;
            DateHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Date;
            ActionHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Action;
            if (Globals.LoginModel != null && Globals.LoginModel.Active == true)
            {
                LoginGrid.IsVisible = false;
                SyncGrid.IsVisible = true;
                SyncHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Sync;
                SyncSubHead.Text = Globals.InterfaceLangModel.Horoscope.P1.SyncDetails;
            }
            else
            {
                LoginGrid.IsVisible = true;
                LoginHead.Text = Globals.InterfaceLangModel.Horoscope.P1.Login;
                LoginSubHead.Text = Globals.InterfaceLangModel.Horoscope.P1.PleaseLogin;
                SyncGrid.IsVisible = false;
            }
        }

        public async Task Sync()
        {
            // The local records are all sent before the reload, which only happens when the sync
            // reports success.
            bool result = await Globals.SyncBirthDetails();
            await AddBirthSync();
            if (result)
            {
                await LoadPage();
            }

        }


        public async Task AddBirthSync()
        {
            await Task.Run(async () =>
            {
                // Every local profile is read and sent one at a time through AddBirthRecord on a
                // background thread; the next send waits for the previous one.
                List<UserData> users = DependencyService.Get<ISQLite>().GetUser();
                foreach (var model in users)
                {
                    await Globals.AddBirthRecord(model);
                }

            });
        }
        public async Task LoadPage()
        {
            UserEntries = DependencyService.Get<ISQLite>().GetUser();
            // With profiles stored, the list is shown; with none, the user is sent straight to the
            // entry page to create one.
            if (UserEntries.Count > 0)
            {
                // Num is the 1-based display position and is recomputed on each load, e.g. three
                // profiles get 1, 2 and 3.
                int i = 1;
                foreach (var data in UserEntries)
                {
                    data.Num = i;
                    i++;
                }

                UserList.ItemsSource = UserEntries;
            }
            else
            {
                await Navigation.PushAsync(new EvbeRa.Pages.UserDetailsPage());
            }
        }

        private void FrameCollection_Tapped(object sender, EventArgs e)
        {

        }

        private async void BtnDelete_Clicked(object sender, EventArgs e)
        {
            Grid gridBtn = sender as Grid;
            await gridBtn.ScaleTo(1.2, 50);
            await gridBtn.ScaleTo(1, 50);
            // The Id was bound into ClassId as text, so it is turned back into an int for the
            // delete popup.
            var deleteUser = new DeleteUserPopUp(Convert.ToInt32(gridBtn.ClassId));
            PopupNavigation.Instance.PushAsync(deleteUser);
        }
        private async void BtnView_Clicked(object sender, EventArgs e)
        {
            Grid gridBtn = sender as Grid;
            await gridBtn.ScaleTo(1.2, 50);
            await gridBtn.ScaleTo(1, 50);
            var id = Convert.ToInt32(gridBtn.ClassId);
            if (!string.IsNullOrEmpty(id.ToString()))
            {
                OpenHomePage(id);
            }
        }

        public async void OpenHomePage(int id)
        {
            // Storage is read again and the profile with this Id becomes the current user;
            // FirstOrDefault gives null when no profile matches.
            Globals.CurrentUserInfo = DependencyService.Get<ISQLite>().GetUser().FirstOrDefault(u => u.Id == id);
            await Navigation.PushAsync(new HomePage(), false);
        }
        private async void BtnEdit_Clicked(object sender, EventArgs e)
        {
            Grid gridBtn = sender as Grid;
            await gridBtn.ScaleTo(1.2, 50);
            await gridBtn.ScaleTo(1, 50);
            var Id = Convert.ToInt32(gridBtn.ClassId);
            // Storage is read again, so a profile removed since the list was drawn reaches the
            // alert below.
            var UserData = DependencyService.Get<ISQLite>().GetUser().FirstOrDefault(u => u.Id == Id);
            if (UserData != null)
            {
                await Navigation.PushAsync(new EvbeRa.Pages.UserDetailsPage(UserData), false);
            }
            else
            {
                await DisplayAlert("No data exists", "There is no data related to this profile", "Ok");
            }
        }

        protected override bool OnBackButtonPressed()
        {
            // With the like prompt not turned off and a like count of 6 or more, the like popup is
            // shown; otherwise the app closes with a toast.
            var model = ApplikeModel.Get();
            if (!model.IsNeverShow)
            {
                if (model.LikeCount >= 6)
                {
                    PopupNavigation.Instance.PushAsync(new LikeAppPopUp());
                }
                else
                {
                    DependencyService.Get<ISQLite>().CloseAppWithToast();
                }
            }
            else
            {
                DependencyService.Get<ISQLite>().CloseAppWithToast();
            }

            // Returning true stops the default back navigation, so this page is never popped by
            // the back button.
            return true;
        }

        private async void AddItem_Clicked(object sender, EventArgs e)
        {
            await Navigation.PushAsync(new EvbeRa.Pages.UserDetailsPage(), false);
        }

        private void Searchboxtxtbox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(Searchboxtxtbox.Text))
            {
                // Case-insensitive prefix match on Name, e.g. "an" matches "Anna" but not
                // "Joanna"; blank text leaves the current list as it is.
                var result = UserEntries.Where(s => s.Name.ToLower().StartsWith(Searchboxtxtbox.Text.ToLower())).ToList();
                // ItemsSource is cleared before the new list is assigned, so the list view
                // rebuilds its rows.
                UserList.ItemsSource = null;
                UserList.ItemsSource = result;
            }
        }
        private void SearchBar_SearchButtonPressed(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(Searchboxtxtbox.Text))
            {
                // The search button applies the same prefix filter as typing.
                var result = UserEntries.Where(s => s.Name.ToLower().StartsWith(Searchboxtxtbox.Text.ToLower())).ToList();
                UserList.ItemsSource = null;
                UserList.ItemsSource = result;
            }
        }

        private async void Searchboxtxtbox_Unfocused(object sender, FocusEventArgs e)
        {
            // Leaving the search box drops the filter by reloading every profile from storage.
            UserList.ItemsSource = null;
            await LoadPage();
        }

        private async void Login_Clicked(object sender, EventArgs e)
        {
            Frame imageBtn = sender as Frame;
            await imageBtn.ScaleTo(1.2, 50);
            await imageBtn.ScaleTo(1, 50);
            // Login opens as a modal page over this one.
            await Navigation.PushModalAsync(new Login());
        }

        private async void Sync_Clicked(object sender, EventArgs e)
        {
            Frame imageBtn = sender as Frame;
            await imageBtn.ScaleTo(1.2, 50);
            await imageBtn.ScaleTo(1, 50);
            // Sends the local profiles and reloads the list when the sync reports success.
            Sync();
        }

        private async void Stack_Tapped(object sender, EventArgs e)
        {
            StackLayout gridBtn = sender as StackLayout;
            await gridBtn.ScaleTo(1.2, 50);
            await gridBtn.ScaleTo(1, 50);
            // A tap on a row's stack opens the profile the same way as the view button.
            var id = Convert.ToInt32(gridBtn.ClassId);
            if (!string.IsNullOrEmpty(id.ToString()))
            {
                OpenHomePage(id);
            }
        }
    }
}
