/*
 * Reads and writes the app's main SQLite database on Android and offers a few platform helpers.
 * GetConnectionWithCreateDatabase copies the bundled database asset to Globals.DbAndroidPath on
 * first run and opens it as con. Every query method depends on that call having run first. The
 * queries cover country and city lookup, saved user entries, the app start count, settings and
 * login details. CloseAppWithToast needs two back presses within two seconds to end the process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content.Res;
using EvbeRa.Classes;
using EvbeRa.Droid;
using EvbeRa.Models;
using UserDataModel = EvbeRa.Models.UserDataModel;
using SQLite;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(EvbeRa.Interfaces.Droid.ISQLite_Android))]
namespace EvbeRa.Interfaces.Droid
{
    public class ISQLite_Android : ISQLite
    {
        /// <summary>
        /// Static, so it is shared by all instances and overwritten by several lookup methods.
        /// </summary>
        public static string Query;
        private SQLite.SQLiteConnection con;
        public static string chogadiacolor;
        public string countryname;

        /// <summary>
        /// Unix time in milliseconds of the last back press. With its start value of 0, the first
        /// press always shows the toast.
        /// </summary>
        public double _backPressedTime = 0;

        public SQLite.SQLiteConnection GetConnectionWithCreateDatabase()
        {

            if (!File.Exists(Globals.DbAndroidPath))
            {
                using (var FS = new FileStream(Globals.DbAndroidPath, FileMode.Create, FileAccess.Write))
                {
                    AssetManager assets = Forms.Context.Assets;
                    using (var asset = assets.Open(Globals.DbName))
                        asset.CopyTo(FS);
                }
            }
            // Each call opens a new connection and assigns it to con, so later queries use the
            // most recent one.
            con = new SQLite.SQLiteConnection(Globals.DbAndroidPath, true);
            return con;
        }

        public int GetVersion()
        {
            try
            {
                var Query = "SELECT * FROM Version";
                var VersionInfo = con.FindWithQuery<VersionModel>(Query);
                return VersionInfo.VersionCode;
            }
            catch (Exception ex)
            {
                return 0;
            }
        }

        public void CloseAppWithToast()
        {
            // Example: a press at 10000 ms and another at 11500 ms gives 12000 > 11500, so the
            // process is killed. A second press at 12500 ms shows the toast again instead.
            if (_backPressedTime + 2000 > DateTimeOffset.Now.ToUnixTimeMilliseconds())
            {
                System.Diagnostics.Process.GetCurrentProcess().Kill();
            }
            else
            {
                // This cast requires Forms.Context to be the MainActivity.
                var activity = (MainActivity)Forms.Context;
                Android.Widget.Toast.MakeText(activity, "Press back again to exit", Android.Widget.ToastLength.Short).Show();
            }
            // The timestamp is updated after either branch, so each press restarts the two-second
            // window.
            _backPressedTime = DateTimeOffset.Now.ToUnixTimeMilliseconds();
        }


        public List<CountryList> GetCountryList()
        {
            var Query = "SELECT id, name, gmtDiff FROM astrocountry;";
            return con.Query<CountryList>(Query);
        }

        public List<CountryList> GetCountryList(string str)
        {
            Query = "SELECT id, name,gmtDiff FROM astrocountry WHERE name LIKE ?";
            // Prefix match: "Ind" becomes "Ind%", which matches names starting with Ind, ignoring
            // ASCII case.
            return con.Query<CountryList>(Query, str + "%");
        }

        public void TostMessage(string message)
        {
            Android.Widget.Toast.MakeText(Android.App.Application.Context, message, Android.Widget.ToastLength.Long).Show();
        }

        public List<CountryList> GetCityList()
        {
            // Rows map into CountryList. sqlite-net fills only the columns that match properties
            // of the target type.
            var Query = "SELECT id, name, longitude, latitude,  countryID, gmtdiff FROM astrocity; ";
            List<CountryList> listCity = con.Query<CountryList>(Query);
            return listCity;
        }

        public List<Citylist> GetCityList(int id)
        {
            // The id is inserted into the SQL as a quoted literal and compared with countryID.
            var Query = "SELECT id,name,longitude,longDir,latitude,latDir,countryID,gmtdiff FROM astrocity WHERE  countryID ='" + id + "'";
            List<Citylist> listCity = con.Query<Citylist>(Query);
            return listCity;
        }

        public List<GetDirection> FindDirection(string str)
        {
            Query = "SELECT id, CountryID, name,longitude,latitude,latDir,longDir,gmtdiff FROM astrocity WHERE  name Like ?";
            // Wildcards on both sides match the text anywhere in the city name.
            return con.Query<GetDirection>(Query, "%" + str + "%");
        }

        public GetDirection GetCityByName(string str)
        {
            Query = "SELECT id, CountryID, name,longitude,latitude,latDir,longDir,gmtdiff FROM astrocity WHERE  name Like ?";
            // Uses the same substring match as FindDirection but keeps only the first row, or
            // returns null when nothing matches.
            return con.FindWithQuery<GetDirection>(Query, "%" + str + "%");
        }
        public GetDirection GetDirectionById(int Id)
        {
            Query = "SELECT id, CountryID,name,longitude,latitude,latDir,longDir,gmtdiff FROM astrocity WHERE  id ='" + Id + "'";
            return con.FindWithQuery<GetDirection>(Query);
        }

        /// <summary>
        /// Keeps the name from the last returned row. With no match it returns null.
        /// </summary>
        public string GetCountryName(int countryid)
        {
            countryname = null;
            // The id is concatenated into the SQL, so it compares against the integer directly.
            Query = "SELECT name FROM astrocountry Where id=" + countryid;
            List<CountryList> userdataList = con.Query<CountryList>(Query);
            foreach (var item in userdataList)
            {
                countryname = item.name;
            }
            return countryname;
        }

        public int DeleteUser(int id)
        {
            Query = " DELETE FROM userenteries WHERE id=" + id;
            // Execute returns the number of rows deleted, which is 0 when no entry has that id.
            return con.Execute(Query);

        }

        public List<UserDataModel.UserData> GetUser()
        {
            try
            {
                var Query = "SELECT * FROM UserEnteries;";
                List<UserDataModel.UserData> userdataList = con.Query<UserDataModel.UserData>(Query);
                return userdataList;
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the exception with its original stack.
                throw;
            }
        }

        public bool InsertUser(UserDataModel.UserData userData)
        {
            try
            {
                var Query = "INSERT INTO UserEnteries(Name,Dob,BirthTime,Gender,City,Country,Longitude,LongDir,Latitude,LatDir,Timezone,Active)" +
                     "VALUES(@Name,@Dob,@BirthTime,@Gender,@City,@Country,@Longitude,@LongDir,@Latitude,@LatDir,@Timezone,@Active);";
                // Arguments bind in the order their placeholders appear, so they must follow the
                // column order of the INSERT.
                con.Execute(Query, userData.Name, userData.Dob, userData.BirthTime, userData.Gender, userData.City, userData.Country, userData.Longitude, userData.LongDir, userData.Latitude, userData.LatDir, userData.Timezone, userData.Active);
                return true;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        public bool UpdateUser(UserDataModel.UserData userData)
        {
            try
            {
                // Id is built into the WHERE clause, and the twelve arguments below bind to the
                // SET placeholders in order.
                var Query = "UPDATE UserEnteries SET Name=@Name,Dob=@Dob,BirthTime=@BirthTime,Gender=@Gender,City=@City,Country=@Country," +
                                "Longitude=@Longitude,LongDir=@LongDir,Latitude=@Latitude,LatDir=@LatDir,Timezone=@Timezone,Active=@Active " +
                                "WHERE Id='" + userData.Id + "'";
                con.Execute(Query, userData.Name, userData.Dob, userData.BirthTime, userData.Gender, userData.City, userData.Country, userData.Longitude, userData.LongDir, userData.Latitude, userData.LatDir, userData.Timezone, userData.Active);
                return true;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public int Update(AppStart appStart)
        {
            string Query = null;
            // With no WHERE clause, this sets the count on every row of appStart.
            Query = "UPDATE appStart SET appStartCount=@AppStartCount";
            int returnValue = con.Execute(Query, appStart.AppStartCount);
            return returnValue;
        }

        public AppStart Get()
        {
            var Query = "SELECT * FROM appStart";
            // Returns the first appStart row, or null when the table is empty.
            AppStart appStart = con.FindWithQuery<AppStart>(Query);
            return appStart;
        }
        public int UpdateLang(SettingsModel settings)
        {
            string Query = null;
            // Updates every settings row, changing only selectedLanguageCode.
            Query = "UPDATE settings SET selectedLanguageCode=@SelectedLanguageCode";
            int returnValue = con.Execute(Query, settings.SelectedLanguageCode);
            return returnValue;
        }
        public SettingsModel GetLang()
        {
            var Query = "SELECT * FROM settings";
            SettingsModel settings = con.FindWithQuery<SettingsModel>(Query);
            return settings;
        }
        public int UpdateKundali(SettingsModel settings)
        {
            string Query = null;
            // Changes only kundaliStyle, so the language code set by UpdateLang stays.
            Query = "UPDATE settings SET kundaliStyle=@KundaliStyle";
            int returnValue = con.Execute(Query, settings.KundaliStyle);
            return returnValue;
        }
        public int InsertUserLoginInfo()
        {
            var Query = "INSERT INTO UserLoginDetails(Name,EmailId,Active)" +
                     "VALUES(@Name,@EmailId,@Active);";
            // Values come from Globals.LoginModel, which must be filled in before this call.
            int returnValue = con.Execute(Query, Globals.LoginModel.Name, Globals.LoginModel.EmailId, Globals.LoginModel.Active);
            return returnValue;
        }
        public int UpdateUserLoginInfo()
        {
            string Query = null;
            // With no WHERE clause, every UserLoginDetails row gets the same name, email and
            // active flag.
            Query = "UPDATE UserLoginDetails SET Name=@Name, EmailId=@EmailId, Active=@Active";
            int returnValue = con.Execute(Query, Globals.LoginModel.Name, Globals.LoginModel.EmailId, Globals.LoginModel.Active);
            return returnValue;
        }
        public LoginModel GetUserLoginInfo()
        {
            var Query = "SELECT * FROM UserLoginDetails";
            // Returns the first login row, or null when none exists.
            LoginModel Login = con.FindWithQuery<LoginModel>(Query);
            return Login;
        }
    }
}
