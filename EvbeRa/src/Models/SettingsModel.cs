using EvbeRa.Interfaces;
using SQLite;
using Xamarin.Forms;

namespace EvbeRa.Models
{
    /// <summary>
    /// The single row of the settings table: the chosen language and the chart style.
    /// </summary>
    [Table("settings")]
    public class SettingsModel
    {
        public enum KundaliRegionStyle
        {
            NorthIndian = 1,
            SouthIndian,
            EastIndian
        }

        public string SelectedLanguageCode { get; set; }

        /// <summary>
        /// A KundaliRegionStyle name, such as "NorthIndian".
        /// </summary>
        public string KundaliStyle { get; set; }

        public static SettingsModel Get()
        {
            return DependencyService.Get<ISQLite>().GetLang();
        }
    }
}
