/*
 * Runs the app's startup: opens the SQLite connection, upgrades the database when its version is
 * below 1, updates the like counter and the daily update-check date, then loads language and login
 * settings into Globals. The first page depends on the stored start count: a first start gets a
 * language chooser inside a NavigationPage, and any later start gets a SideBar. All of this runs
 * synchronously from the constructor, in a fixed order.
 */
using EvbeRa.Classes;
using EvbeRa.Interfaces;
using EvbeRa.Models.datamodel;
using EvbeRa.Views.Forms;
using EvbeRa.Views.Pages;
using CareerLib202x;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace EvbeRa
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            // CheckDbVersion runs to completion here, so MainPage is set before the constructor
            // returns, and whatever it throws reaches the caller.
            CheckDbVersion();
        }
        public void CheckDbVersion()
        {
            // The connection is stored before any other step, so every later step in this method
            // runs with Globals.SQLiteConnection already set.
            Globals.SQLiteConnection = DependencyService.Get<ISQLite>().GetConnectionWithCreateDatabase();
            UpgradeDB();
            UpdateLikeAndUpdateTable();
            DependencyService.Get<ISQLite>().GetLang();
            Globals.LoginModel = DependencyService.Get<ISQLite>().GetUserLoginInfo();
            //initialize object for drawing
            Globals.CalcObjects.Yogas = new Career.Yogas(Globals.CalcObjects.BaseAst);
            Globals.CalcObjects.Career = new Career();
            //preferedlang
            Globals.CurrentLanguage = new Language(Models.SettingsModel.Get().SelectedLanguageCode, Globals.LANGUAGE_XML);
            if (IsFirstStart())
            {
                //Preload interface labels
                Globals.GetInterfaceLanguage();
                MainPage = new NavigationPage(new MainPage(Navigator.SidebarPages.ChooseLanguage, true));
            }
            else
            {
                MainPage = new SideBar();
            }
        }
        private bool IsFirstStart()
        {
            // A count of 0 or any negative value counts as a first start.
            if (AppStartModel.Get().AppStartCount < 1)
            {
                return true;
            }
            return false;
        }
        private void UpgradeDB()
        {
            if (Globals.GetDatabaseVersion() < 1)
            {
                Globals.UpgradeDB();
            }
        }
        private void UpdateLikeAndUpdateTable()
        {
            var applike = ApplikeModel.Get();
            // Once IsNeverShow is true, the counter stays where it is.
            if (!applike.IsNeverShow)
            {
                applike.LikeCount = applike.LikeCount + 1;
                ApplikeModel.Update(applike);
            }

            var app_update = AppUpdateModel.Get();
            // Compares local dates as day/month/year strings, so a stored ShowDate from yesterday
            // triggers the save and the store-version lookup, while today's value skips both.
            var now = DateTime.Now.ToString("dd/MM/yyyy");
            if (app_update.ShowDate != now)
            {
                app_update.ShowDate = now;
                AppUpdateModel.Update(app_update);
                Globals.GetAndroidStoreAppVersion();
            }

        }
        protected override void OnStart()
        {
            // Handle when your app starts
        }

        protected override void OnSleep()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume()
        {
            // Handle when your app resumes
        }
    }
}
