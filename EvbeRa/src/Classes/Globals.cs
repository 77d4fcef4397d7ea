using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using EvbeRa.Views.PopUps;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace EvbeRa.Classes
{
    /// <summary>
    /// App-wide state: storage, the current language and its texts, the signed-in account and the
    /// chart of the profile being viewed.
    /// </summary>
    public static class Globals
    {
        #region Storage and language

        /// <summary>
        /// The app database, opened by App at start.
        /// </summary>
        public static SQLite.SQLiteConnection SQLiteConnection;

        /// <summary>
        /// The app database's asset name; the first start copies it to DbAndroidPath.
        /// </summary>
        public static string DbName = "EvbeRa.db3";

        /// <summary>
        /// The app's personal folder on the device, where its databases and files are kept.
        /// </summary>
        public static string PersonalPath => Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        public static string DbAndroidPath => System.IO.Path.Combine(PersonalPath, DbName);

        /// <summary>
        /// The version of the app database's tables; 0 when it has no Version row.
        /// </summary>
        public static int GetDatabaseVersion()
        {
            return Xamarin.Forms.DependencyService.Get<Interfaces.ISQLite>().GetVersion();
        }

        /// <summary>
        /// Brings the app database to version 1: creates the tables only the app's own models use
        /// and writes the version.
        /// </summary>
        public static void UpgradeDB()
        {
            SQLiteConnection.CreateTable<Models.datamodel.ApplikeModel.Applike>();
            SQLiteConnection.CreateTable<Models.datamodel.AppUpdateModel>();
            SQLiteConnection.CreateTable<Models.VersionModel>();
            SQLiteConnection.Insert(new Models.VersionModel { VersionCode = 1 });
        }

        /// <summary>
        /// The signed-in account as stored, or null when none is stored.
        /// </summary>
        public static Models.LoginModel LoginModel;

        /// <summary>
        /// The asset listing the languages, read by Language and LangManager.
        /// </summary>
        public static string LANGUAGE_XML = "Languages.xml";

        /// <summary>
        /// Where the language list was copied; set by Language.
        /// </summary>
        public static string XmlFilePath;

        /// <summary>
        /// The language database opened last; set by the language interface.
        /// </summary>
        public static string InterfaceAndroidPath;

        /// <summary>
        /// The version the language databases must have; an older copy is replaced by the asset.
        /// </summary>
        public static int InterfaceDbVersion = 1;

        public static Language CurrentLanguage;

        /// <summary>
        /// The id of the current language, such as "English" or "Hindi"; set by Language.
        /// </summary>
        public static string CurrentLangName;

        /// <summary>
        /// Converts a text of the language databases for the language: Hindi texts show their
        /// numbers in Devanagari digits. Other languages and a missing (null) text come back
        /// unchanged.
        /// </summary>
        public static string LangConvert(string langName, string text)
        {
            if (text == null || langName != "Hindi")
            {
                return text;
            }
            var converted = new System.Text.StringBuilder(text.Length);
            foreach (char c in text)
            {
                converted.Append(c >= '0' && c <= '9' ? (char)('\u0966' + (c - '0')) : c);
            }
            return converted.ToString();
        }

        /// <summary>
        /// The interface texts of the current language.
        /// </summary>
        public static Models.InterfaceLangModel InterfaceLangModel;

        /// <summary>
        /// Loads InterfaceLangModel from the current language's interface file (its id plus
        /// ".json"). The file is read before this returns, so a caller that does not await it
        /// has the texts too.
        /// </summary>
        public static System.Threading.Tasks.Task GetInterfaceLanguage()
        {
            string json = Xamarin.Forms.DependencyService.Get<Interfaces.LanguageInterface>().ReadFile(CurrentLangName + ".json");
            InterfaceLangModel = Newtonsoft.Json.JsonConvert.DeserializeObject<Models.InterfaceLangModel>(json);
            return System.Threading.Tasks.Task.CompletedTask;
        }

        #endregion

        #region Horoscope

        /// <summary>
        /// The calculation objects of the chart being viewed. LoadHoroscope fills them; the chart,
        /// planet and report pages read them.
        /// </summary>
        public static class CalcObjects
        {
            public static HoroCalc202x.CalcManager.BasicAstroFactors BaseAst { get; set; }
            public static HoroCalc202x.Person CurrPerson { get; set; }
            public static Calculator202x.Calculator.Calculation CurrPlanets { get; set; }
            public static CareerLib202x.Career.Yogas Yogas { get; set; }
            public static CareerLib202x.Career Career { get; set; }
            public static HoroCalc202x.Manglik Manglik { get; set; }
            public static HoroCalc202x.Gemstone Gemstone { get; set; }
        }

        /// <summary>
        /// The birth profile whose horoscope is open; Home sets it before opening UserHoroscope.
        /// </summary>
        public static Models.UserDataModel.UserData CurrentUserInfo;

        /// <summary>
        /// The career report in page order: GetAllContent makes it the yoga entries followed by the
        /// conclusions, with ids from 6 on.
        /// </summary>
        public static List<Models.YogasContentModel> predictionlist = new List<Models.YogasContentModel>();
        public static List<Models.YogasContentModel> YogasContentList = new List<Models.YogasContentModel>();
        public static List<Models.YogasContentModel> ConclisiontList = new List<Models.YogasContentModel>();

        /// <summary>
        /// The planet's abbreviation in the current language, from the "PLNTABB" terms keyed by the
        /// planet's number, as the planet positions table shows it.
        /// </summary>
        public static string GetPlanetNameInShort(HoroCalc202x.CalcManager.PlanetEnu planet)
        {
            return Language.GetGen("PLNTABB", ((int)planet).ToString());
        }

        /// <summary>
        /// Computes the chart of a birth profile and its career report into CalcObjects and the
        /// report lists.
        /// </summary>
        public static void LoadHoroscope(Models.UserDataModel.UserData userData)
        {
            // The order matters: GetPersonDetails sets CurrPerson, LoadBirthDetails reads it to
            // build BaseAst, and the yogas and content below read BaseAst.
            GetPersonDetails(userData);
            LoadBirthDetails(userData);
            // Yogas and Career are created fresh on each page load, so they replace any earlier
            // ones.
            Globals.CalcObjects.Yogas = new CareerLib202x.Career.Yogas(Globals.CalcObjects.BaseAst);
            Globals.CalcObjects.Career = new CareerLib202x.Career();
            new Classes.Career_kundali.GetAllContent(Globals.CalcObjects.BaseAst, Globals.CalcObjects.CurrPerson, Globals.CalcObjects.Yogas, Globals.CalcObjects.Career);
        }
        private static void GetPersonDetails(Models.UserDataModel.UserData userData)
        {
            var detailsBirth = new HoroCalc202x.Person.PersonDetails();
            detailsBirth.Country = userData.Country;
            detailsBirth.Name = userData.Name;
            detailsBirth.Place = userData.City;
            var datedetails = new Calculator202x.Calculator.Calculation.BirthDetailsStru();
            // Dob is parsed once for each of day, month and year, and BirthTime once for each of
            // hour, minute and second. A value that does not parse as a date throws here.
            datedetails.Day = Convert.ToDateTime(userData.Dob).Day;
            // Timezone must be a plain number of hours, such as "5.5". It is parsed with the
            // current culture.
            datedetails.GMTDiff = double.Parse(userData.Timezone);
            // The text before the dot is whole degrees and the text after it is minutes, so
            // "28.36" gives 28 degrees and 36 minutes, not a decimal fraction. A value with no dot
            // throws when index 1 is read.
            datedetails.LatDeg = Convert.ToInt32(userData.Latitude.Split('.')[0]);
            datedetails.LatMT = Convert.ToInt32(userData.Latitude.Split('.')[1]);
            // Any direction other than "N", in any case, counts as South, including an empty or
            // unexpected value.
            datedetails.LatNS = (userData.LatDir.ToUpper() == "N") ? Calculator202x.Calculator.LatitudeNorthSouth.North : Calculator202x.Calculator.LatitudeNorthSouth.South;
            datedetails.LongDeg = Convert.ToInt32(userData.Longitude.Split('.')[0]);
            datedetails.LongMT = Convert.ToInt32(userData.Longitude.Split('.')[1]);
            // Any direction other than "E", in any case, counts as West.
            datedetails.LongEW = (userData.LongDir.ToUpper() == "E") ? Calculator202x.Calculator.LongitudeEastWest.East : Calculator202x.Calculator.LongitudeEastWest.West;
            datedetails.Hours = Convert.ToDateTime(userData.BirthTime).Hour;
            datedetails.Minutes = Convert.ToDateTime(userData.BirthTime).Minute;
            datedetails.Month = Convert.ToDateTime(userData.Dob).Month;
            datedetails.Seconds = Convert.ToDateTime(userData.BirthTime).Second;
            datedetails.Year = Convert.ToDateTime(userData.Dob).Year;
            // True maps to Male and false to Female.
            datedetails.Gender = (userData.Gender) ? Calculator202x.Calculator.Gender.Male : Calculator202x.Calculator.Gender.Female;
            Globals.CalcObjects.CurrPerson = new HoroCalc202x.Person(detailsBirth, datedetails);
        }
        private static void LoadBirthDetails(Models.UserDataModel.UserData userData)
        {
            // Lahiri is used for the ayanamsha here and as the calculation mode for Manglik and
            // Gemstone, so the three stay consistent.
            Globals.CalcObjects.CurrPlanets = new Calculator202x.Calculator.Calculation(Globals.CalcObjects.CurrPerson.BirthData,
                Calculator202x.Calculator.RahuMeanTrue.Mean, HoroCalc202x.CalcManager.AyanamshName.Lahiri);
            // Calculate runs before BasicAstroFactors is built, so the factors are taken from
            // computed planet positions.
            Globals.CalcObjects.CurrPlanets.Calculate();
            Globals.CalcObjects.BaseAst = new HoroCalc202x.CalcManager.BasicAstroFactors(Globals.CalcObjects.CurrPlanets);
            Globals.CalcObjects.Manglik = new HoroCalc202x.Manglik(Globals.CalcObjects.BaseAst, Globals.CalcObjects.CurrPerson, HoroCalc202x.CalcManager.CalculationMode.Lahiri);
            Globals.CalcObjects.Gemstone = new HoroCalc202x.Gemstone(Globals.CalcObjects.BaseAst, Globals.CalcObjects.CurrPerson, HoroCalc202x.CalcManager.CalculationMode.Lahiri);
        }

        #endregion

        #region Account

        /// <summary>
        /// The web service: EVBERA_SERVICE_URL when set, else the product's own address.
        /// </summary>
        public static string ServiceUrl => (Environment.GetEnvironmentVariable("EVBERA_SERVICE_URL") ?? "https://obralin.example").TrimEnd('/');

        /// <summary>
        /// Where store pages are read: the web service when EVBERA_SERVICE_URL is set, else the real store.
        /// </summary>
        public static string StoreUrl => (Environment.GetEnvironmentVariable("EVBERA_SERVICE_URL") ?? "https://play.google.com").TrimEnd('/');

        public static bool IsValidEmail(string email)
        {
            return Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        /// <summary>
        /// Closes the loading popup when it is the one on top; otherwise does nothing.
        /// </summary>
        public static void ClosePopup()
        {
            var stack = PopupNavigation.Instance.PopupStack;
            if (stack.Count > 0 && stack[stack.Count - 1] is Views.Forms.LoadScreen)
                PopupNavigation.Instance.PopAsync();
        }

        /// <summary>
        /// Brings the signed-in account's birth profiles into the local database, skipping those it
        /// already holds (same name, date and time of birth). True when the account's list was read.
        /// </summary>
        public static async Task<bool> SyncBirthDetails()
        {
            try
            {
                var sqlite = DependencyService.Get<Interfaces.ISQLite>();
                var local = sqlite.GetUser();
                foreach (var record in await API.AstroAPI.GetBirthRecords(LoginModel.EmailId))
                {
                    if (!local.Exists(u => u.Name == record.Name && Equals(u.Dob, record.Dob) && Equals(u.BirthTime, record.BirthTime)))
                        sqlite.InsertUser(record);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends one local birth profile to the signed-in account.
        /// </summary>
        public static Task<bool> AddBirthRecord(Models.UserDataModel.UserData userData)
        {
            return API.AstroAPI.AddBirthRecord(LoginModel.EmailId, userData);
        }

        #endregion

        #region App store

        /// <summary>
        /// Reads the store page of this app's package and shows UpdateAppPopUp when the store's
        /// version is newer than the installed one.
        /// </summary>
        public static async Task GetAndroidStoreAppVersion()
        {
            using (var client = new HttpClient())
            {
                var page = await client.GetStringAsync(StoreUrl + "/store/apps/details?id=" + AppInfo.PackageName + "&hl=en");
                var match = Regex.Match(page, @"Current Version.*?>\s*([0-9]+(\.[0-9]+)+)\s*<", RegexOptions.Singleline);
                if (match.Success && new Version(match.Groups[1].Value) > new Version(AppInfo.VersionString))
                {
                    Device.BeginInvokeOnMainThread(() => PopupNavigation.Instance.PushAsync(new UpdateAppPopUp()));
                }
            }
        }

        #endregion

        #region Older screens

        public static List<int> Predictions;

        #endregion
    }
}
