using SQLite;

namespace EvbeRa.Models
{
    /// <summary>
    /// The single row of the appStart table: how often the app was started past the language
    /// choice.
    /// </summary>
    [Table("appStart")]
    public class AppStart
    {
        public int AppStartCount { get; set; }
    }
}
