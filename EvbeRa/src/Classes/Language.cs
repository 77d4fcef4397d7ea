/*
 * Looks up localized text in per-language interface databases through the platform
 * LanguageInterface service. The constructor resolves the XML file path, makes sure the database
 * for the given language id is present and current, and records the id in Globals.CurrentLangName.
 * The static lookups later pass that id to Globals.LangConvert. Each lookup turns an AstroTopic
 * into a table name and asks the service for a row by category and head, or by head alone.
 */
using System.Xml;
using System.Xml.XPath;
using EvbeRa.Interfaces;
using Xamarin.Forms;

namespace EvbeRa.Classes
{
    public class Language
    {
        string copyToLocationPath;
       
        /// <summary>
        /// Explicit values from 1 to 32; GetTableNameForTopic maps each of them to a table name.
        /// </summary>
        public enum AstroTopic
        {
            General = 1,
            Yogas = 2,
            Varshaphala = 3,
            Marriage = 4,
            Conjunction = 5,
            Prediction = 6,
            YogaNames = 7,
            NakshatraFala = 8,
            Bhavafala = 9,
            Muhurtha = 10,
            DailyAstro = 11,
            Transits = 12,
            LalKitab = 13,
            Prashna = 14,
            Numerology = 15,
            Manglik = 16,
            Sadesati = 17,
            PlanetInAscSign = 18,
            Gemstone = 19,
            PanchPakshi = 20,
            Caryear = 21,
            Career = 22,
            Finyear = 23,
            Eduyear = 24,
            Fortuneyear = 25,
            Marriageyear = 26,
            ChildHoroscope = 27,
            HealthHoroscope = 28,
            HealthYearly = 29,
            Kalsarpa = 30,
            MantraReport = 31,
            Yogasastro=32
        }

        /// <summary>
        /// The order of steps matters: the XML path is stored in Globals first, the interface
        /// database is checked next, and the language id is recorded last, because the static
        /// lookups convert their text with that recorded id. The id match below ignores case.
        /// </summary>
        public Language(string LanguageID, string xmlFile) // language id and xml file name
        {
            XmlDocument doc = new XmlDocument();
            Globals.XmlFilePath = DependencyService.Get<LanguageInterface>().GetXmlConnection(xmlFile); // for getting xml and saving the same in local folder in device
            doc.Load(Globals.XmlFilePath);

            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                if (node.Attributes["id"].Value.ToUpper() == LanguageID.ToUpper())
                {
                    break;
                }
            }
            CheckInterfaceDb(LanguageID);
            Globals.CurrentLangName = LanguageID;
        }

        public void CheckInterfaceDb(string LanguageID) // for getting interface database (android path) from local folder in device
        {
            DependencyService.Get<LanguageInterface>().GetInterfaceConnection(LanguageID);
            // The file name is "EvbeRa." plus the language id under PersonalPath, as
            // GetInterfaceConnection copies it. For example, id "Hindi" gives "EvbeRa.Hindi".
            Globals.InterfaceAndroidPath = System.IO.Path.Combine(Globals.PersonalPath, "EvbeRa." + LanguageID);

            // Globals.InterfaceDbVersion is the required version. Only when it is greater than
            // what GetVersion reports is the installed file replaced; an equal or newer version is
            // kept.
            if (Globals.InterfaceDbVersion > DependencyService.Get<LanguageInterface>().GetVersion()) // if local version is outdated then delete and reload it
            {
                // The stale file is deleted before connecting again, so the second call does not
                // find the old file at InterfaceAndroidPath.
                System.IO.File.Delete(Globals.InterfaceAndroidPath);
                DependencyService.Get<LanguageInterface>().GetInterfaceConnection(LanguageID);
            }
        }

        /// <summary>
        /// GetValue already passes its text through LangConvert, so GetGen converts the
        /// General-table value a second time with the same language.
        /// </summary>
        public static string GetGen(string cat, string head) // for getting language wise term value from stored android database
        {
            string value = GetValue(AstroTopic.General, cat, head);
            return Globals.LangConvert(Globals.CurrentLangName, value);
        }

        /// <summary>
        /// Resolves the topic to a table, reads the row by category and head, and converts it for
        /// the current language. A topic outside the enum maps to an empty table name, which is
        /// passed on unchanged.
        /// </summary>
        public static string GetValue(AstroTopic topic, string cat, string head)
        {
            string tableName = GetTableNameForTopic(topic);
            string val = DependencyService.Get<LanguageInterface>().GetValueCat(tableName, cat, head);
            return Globals.LangConvert(Globals.CurrentLangName, val);
        }
        /// <summary>
        /// Unlike the three-argument overload, this one reads by head alone and returns the text
        /// without LangConvert.
        /// </summary>
        public static string GetValue(Language.AstroTopic topic, string head)
        {
            string tableName = GetTableNameForTopic(topic);
            return DependencyService.Get<LanguageInterface>().GetValueHead(tableName, head); 
        }

        /// <summary>
        /// Symbols are read from the General table under the Symbols category.
        /// </summary>
        public static string GetSymbol(string symb) // for getting signs i.e. ♠
        {
            return GetValue(AstroTopic.General, "Symbols", symb);
        }

        public struct TermsData
        {
            public string Category;
            public string Val;
            public string Head;
        }

        /// <summary>
        /// Every AstroTopic member has a case. YogaNames and Yogas share the Yogas table, and only
        /// an integer cast to a value outside the enum reaches the default empty name.
        /// </summary>
        private static string GetTableNameForTopic(AstroTopic topic)
        {
            string TableName;
            switch (topic)
            {
                case AstroTopic.Bhavafala:
                    TableName = "Bhava";
                    break;
                case AstroTopic.Conjunction:
                    TableName = "Asp";
                    break;
                case AstroTopic.DailyAstro:
                    TableName = "Daily";
                    break;
                case AstroTopic.General:
                    TableName = "CNVT";
                    break;
                case AstroTopic.LalKitab:
                    TableName = "LalKitab";
                    break;
                case AstroTopic.Marriage:
                    TableName = "MarMatch";
                    break;
                case AstroTopic.Muhurtha:
                    TableName = "Muhurtha";
                    break;
                case AstroTopic.NakshatraFala:
                    TableName = "Nakshatra";
                    break;
                case AstroTopic.Prediction:
                    TableName = "Fortune";
                    break;
                case AstroTopic.Transits:
                    TableName = "Transits";
                    break;
                case AstroTopic.Varshaphala:
                    TableName = "VPhala";
                    break;
                case AstroTopic.YogaNames:
                    TableName = "Yogas";
                    break;
                case AstroTopic.Yogas:
                    TableName = "Yogas";
                    break;
                case AstroTopic.Prashna:
                    TableName = "Prashna";
                    break;
                case AstroTopic.Numerology:
                    TableName = "Numerology";
                    break;
                case AstroTopic.Manglik:
                    TableName = "Manglik";
                    break;
                case AstroTopic.Sadesati:
                    TableName = "Sadesati";
                    break;
                case AstroTopic.PlanetInAscSign:
                    TableName = "PlanetInAscSign";
                    break;
                case AstroTopic.Gemstone:
                    TableName = "Gemstones";
                    break;
                case AstroTopic.PanchPakshi:
                    TableName = "PanchPakshi";
                    break;
                case AstroTopic.Caryear:
                    TableName = "Caryear";
                    break;
                case AstroTopic.Career:
                    TableName = "Career";
                    break;
                case AstroTopic.Finyear:
                    TableName = "Finyear";
                    break;
                case AstroTopic.Eduyear:
                    TableName = "Eduyear";
                    break;
                case AstroTopic.Fortuneyear:
                    TableName = "Fortuneyear";
                    break;
                case AstroTopic.Marriageyear:
                    TableName = "Marriageyear";
                    break;
                case AstroTopic.ChildHoroscope:
                    TableName = "Child";
                    break;
                case AstroTopic.HealthHoroscope:
                    TableName = "Health";
                    break;
                case AstroTopic.HealthYearly:
                    TableName = "Healthyear";
                    break;
                case AstroTopic.Kalsarpa:
                    TableName = "Kalsarpa";
                    break;
                case AstroTopic.MantraReport:
                    TableName = "Mantra";
                    break;
                case AstroTopic.Yogasastro:
                    TableName = "Yogasastro";
                    break;
                default:
                    TableName = "";
                    break;
            }

            return TableName;
        }
    }
}
