/*
 * Builds a localized navigation drawer and handles its taps. Each time the page appears, Load
 * awaits the interface language, builds the menu entries and puts a Home page inside a
 * NavigationPage as the detail area. When a stored login is active, it also shows the user's name
 * and email and adds a logout entry. Handle_ItemTapped switches on each entry's numeric id: some
 * entries push pages onto the detail navigation stack, and others open the browser, the share
 * sheet, the store listing or the feedback popup. Logout changes the shared Globals login model,
 * saves it through the SQLite service and pushes a new SideBar modally.
 */
using EvbeRa.Classes;
using EvbeRa.Interfaces;
using EvbeRa.Models;
using EvbeRa.Pages;
using EvbeRa.Views.Pages;
using EvbeRa.Views.PopUps;
using EvbeRa.Views.Screen;
using Plugin.Share;
using Plugin.Share.Abstractions;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace EvbeRa.Views.Forms
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class SideBar : MasterDetailPage
	{
        /// <summary>
        /// Rebuilt on every Load call and bound as the drawer's ItemsSource. The id values must
        /// match the switch cases in Handle_ItemTapped.
        /// </summary>
        public List<MasterPageItem> _menuList { get; set; }
       

        public SideBar()
		{
			InitializeComponent();

        }

        /// <summary>
        /// The language must be awaited before any title reads Globals.InterfaceLangModel. Because
        /// the method is async void, callers continue without waiting for the menu to be filled.
        /// </summary>
        public async void Load()
        {
            await Globals.GetInterfaceLanguage();
            _menuList = new List<MasterPageItem>();

            var home = new MasterPageItem { id = 1, Title = Globals.InterfaceLangModel.Horoscope.P1.Home, Icon = "IconHome.png" };

            var setting = new MasterPageItem { id = 2, Title = Globals.InterfaceLangModel.Horoscope.P1.Settings, Icon = "IconSetting" };

            var language = new MasterPageItem { id = 3, Title = Globals.InterfaceLangModel.Horoscope.P1.ChangeLanguage, Icon = "IconLang.png" };

            var websitelink = new MasterPageItem { id = 4, Title = Globals.InterfaceLangModel.Horoscope.P1.ObralinWebsite, Icon = "IconWebsite.png" };

            var youtubelink = new MasterPageItem { id = 5, Title = Globals.InterfaceLangModel.Horoscope.P1.YouTubeChannel, Icon = "IconYoutube.png" };

            var fblink = new MasterPageItem { id = 6, Title = Globals.InterfaceLangModel.Horoscope.P1.FacebookPage, Icon = "IconFb.png" };

            var applink = new MasterPageItem { id = 7, Title = Globals.InterfaceLangModel.Horoscope.P1.OtherApps, Icon = "IconOthers.png" };

            var share = new MasterPageItem { id = 8, Title = Globals.InterfaceLangModel.Horoscope.P1.ShareApplication, Icon = "IconShare.png" };

            var rateus = new MasterPageItem { id = 9, Title = Globals.InterfaceLangModel.Horoscope.P1.RateUs, Icon = "IconRate.png" };

            var sendfeedback = new MasterPageItem { id = 10, Title = Globals.InterfaceLangModel.Horoscope.P1.SendFeedback, Icon = "IconSendFeed.png" };

            // Created on every call but only added to the list when a login is active.
            var logout = new MasterPageItem { id = 11, Title = Globals.InterfaceLangModel.Horoscope.P1.Logout, Icon = "IconLogOut.png" };

            


            _menuList.Add(home);
            _menuList.Add(setting);
            _menuList.Add(language);
            _menuList.Add(websitelink);
            _menuList.Add(youtubelink);
            _menuList.Add(fblink);
            _menuList.Add(applink);
            _menuList.Add(share);
            _menuList.Add(rateus);
            _menuList.Add(sendfeedback);

            // A null model and an inactive model both leave the logged-out view in place. Only an
            // active login hides BeforeLogin, fills the name and email labels and appends logout
            // as the last entry, id 11.
            if (Globals.LoginModel != null && Globals.LoginModel.Active == true)
            {
                BeforeLogin.IsVisible = false;
                AfterLogin.IsVisible = true;
                lblName.Text = Globals.LoginModel.Name;
                lblEmail.Text = Globals.LoginModel.EmailId;
                _menuList.Add(logout);
            }

            navigationDrawerList.ItemsSource = _menuList;
            // Replacing Detail on each load throws away any pages pushed onto the previous detail
            // stack.
            Detail = new NavigationPage(new Home());

        }


        /// <summary>
        /// Compares the stored start count with one: a count of 0 returns true, while 1 or more
        /// returns false.
        /// </summary>
        bool IsFirstStart()
        {
            var data = DependencyService.Get<ISQLite>().Get();

            if ((data.AppStartCount < 1))
            {
                return true;
            }
            else
            {
                return false;
            }
        }


        async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            var item = (MasterPageItem)e.Item;

            // Each case must match an id assigned in Load. An id with no case falls through and
            // only resets the selection and closes the drawer.
            switch (item.id)
            {
                case 1:
                    Detail = new NavigationPage(new Home());
                    break;
                case 2:
                    // The cast relies on Detail being the NavigationPage that Load or case 1 set.
                    await (Detail as NavigationPage).PushAsync(new MainPage(Navigator.SidebarPages.AppSetting));
                    break;
                case 3:
                    await (Detail as NavigationPage).PushAsync(new MainPage(Navigator.SidebarPages.ChooseLanguage));
                    break;
                case 4:
                    await Browser.OpenAsync("https://obralin.example/", BrowserLaunchMode.External);
                    break;
                case 5:
                    await Browser.OpenAsync("https://www.youtube.com/channel/YOUR_CHANNEL_ID", BrowserLaunchMode.External);
                    break;
                case 6:
                    await Browser.OpenAsync("https://www.facebook.com/obralin", BrowserLaunchMode.External);
                    break;
                case 7:
                    await Browser.OpenAsync("https://play.google.com/store/apps/developer?id=Example+Developer", BrowserLaunchMode.External);
                    break;
                case 8:
                    await CrossShare.Current.Share(new ShareMessage
                    {
                        Text = "I liked this app 'EvbeRa' for Android phones! Click on the link below to try it out" + Environment.NewLine + "URL:",
                        Title = "EvbeRa",
                        Url = "https://play.google.com/store/apps/details?id=com.obralin.careerkundali"
                    });
                    break;
                case 9:
                    // The store address is built from the running app's package name, so it
                    // follows whichever package is installed.
                    await Launcher.OpenAsync(new Uri($"http://play.google.com/store/apps/details?id=" + AppInfo.PackageName));
                    break;
                case 10:
                    await PopupNavigation.Instance.PushAsync(new SendFeedbackPopUp(), true);
                    break;
                
                case 11:
                    // Logout is async void and is not awaited, so the drawer closes before the
                    // modal push finishes.
                    Logout();
                    break;

            }

            ((ListView)sender).SelectedItem = null;
            // Runs after every tap, including taps that open external apps, so the drawer is
            // closed when the user returns.
            IsPresented = false;
        }

        void MasterDetailPage_Appearing(object sender, EventArgs e)
        {
            Load();

        }

        async void Login_Clicked(object sender, EventArgs e)
        {
            await Application.Current.MainPage.Navigation.PushModalAsync(new Login(), true);
        }
        async void Logout()
        {
            // Active is cleared on the shared model before UpdateUserLoginInfo runs, and the next
            // Load reads this flag.
            Globals.LoginModel.Active = false;
            DependencyService.Get<ISQLite>().UpdateUserLoginInfo();
            // The new SideBar is pushed modally on top of the current main page rather than
            // replacing it.
            await Application.Current.MainPage.Navigation.PushModalAsync(new SideBar(), true);
        }
    }
}
