/*
 * Serves localized interface text from per-language SQLite files shipped as Android assets.
 * GetInterfaceConnection copies the asset "EvbeRa.<languageID>" into the personal folder on first
 * use and opens it as Con, which GetVersion, GetValueCat and GetValueHead then query.
 * GetXmlConnection copies any named asset the same way and returns its path. ReadFile reads an
 * asset's text directly, without copying it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EvbeRa.Interfaces;
using Xamarin.Forms;
using SQLite;
using EvbeRa.Interfaces.Droid;
using Android.Content.Res;
using EvbeRa.Models;
using EvbeRa.Classes;

[assembly: Xamarin.Forms.Dependency(typeof(ILanguage_Andoird))]
namespace EvbeRa.Interfaces.Droid
{
    public class ILanguage_Andoird : LanguageInterface
    {
        public static string Query;

        private SQLiteConnection Con;


        public string countryname;
        public SQLiteConnection GetInterfaceConnection(string languageID)
        {

            // This also updates the global path as a side effect. For example, languageID "en"
            // gives <personal folder>/EvbeRa.en.
            Globals.InterfaceAndroidPath = Path.Combine(Globals.PersonalPath, "EvbeRa." + languageID);

            // The copy happens only when the file is missing, so an earlier copy is reused as it
            // is.
            if (!File.Exists(Globals.InterfaceAndroidPath))
            {
                using (var FS = new FileStream(Globals.InterfaceAndroidPath, FileMode.Create, FileAccess.Write))
                {
                    AssetManager assets = Forms.Context.Assets;
                    using (var asset = assets.Open("EvbeRa." + languageID))
                        asset.CopyTo(FS);
                }
            }

            // Closes and replaces Con. GetVersion and the GetValue methods read from the language
            // opened last, and need this call first.
            Con?.Close();
            Con = new SQLiteConnection(Globals.InterfaceAndroidPath, true);
            return Con;
        }

        public string GetXmlConnection(string xmlfile)
        {



            var XmlPath = Path.Combine(Globals.PersonalPath, xmlfile);

            if (!File.Exists(XmlPath))
            {
                // The file is known to be absent here, so OpenOrCreate behaves like Create.
                using (var FS = new FileStream(XmlPath, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    AssetManager assets = Forms.Context.Assets;
                    using (var asset = assets.Open(xmlfile))
                        asset.CopyTo(FS);
                }
            }

            // The path is returned whether the file was just copied or already existed.
            return XmlPath;
        }


        public int GetVersion()
        {
            try
            {
                var Query = "SELECT * FROM Version";
                // FindWithQuery takes the first row of the Version table.
                var VersionInfo = Con.FindWithQuery<VersionModel>(Query);
                return VersionInfo.VersionCode;
            }
            catch (Exception ex)
            {
                // Returns 0 for any failure, such as no open connection, a missing table or an
                // empty table.
                return 0;
            }
        }

        public string GetValueCat(string tableName, string cat, string head)
        {
            // The table name is placed straight into the SQL, and cat and head are bound
            // parameters. LIKE without wildcards matches the whole value, ignoring ASCII case.
            // Returns null when no row matches or Val is empty.
            var Query = "SELECT Val FROM " + tableName + " WHERE Category Like(?) AND Head Like(?)";
            var row = Con.FindWithQuery<GetValueModel>(Query, cat, head);
            if (row != null && !String.IsNullOrEmpty(row.Val))
                return row.Val;
            else return null;
        }
        public string GetValueHead(string tableName, string head)
        {
            // Unlike GetValueCat, this uses "=", so the head must match exactly, case included.
            var Query = "SELECT Val FROM " + tableName + " WHERE Head=?";
            var row = Con.FindWithQuery<GetValueModel>(Query, head);
            if (row != null && !String.IsNullOrEmpty(row.Val))
                return row.Val;
            else return null;
        }



        List<string> headlist = new List<string>();

        /// <summary>
        /// fileName is used as the asset path itself. Assets.Open throws when no such asset exists.
        /// </summary>
        public string ReadFile(string fileName)
        {

            var assets = Xamarin.Forms.Forms.Context.Assets;

            string text;

            using (var reader = new StreamReader(assets.Open(fileName)))
            {
                // The whole asset is read into one string, and the stream closes when the using
                // block ends.
                text = reader.ReadToEnd();
            }

            return text;

        }
    }
}
