using EvbeRa.Classes;
using SQLite;

namespace EvbeRa.Models.datamodel
{
    /// <summary>
    /// The day the store's version was last checked. One row, in the AppUpdateModel table.
    /// </summary>
    [Table("AppUpdateModel")]
    public class AppUpdateModel
    {
        [PrimaryKey]
        public int Id { get; set; }
        public string ShowDate { get; set; }

        /// <summary>
        /// The stored record, or a new one with no date when none is stored yet.
        /// </summary>
        public static AppUpdateModel Get()
        {
            return Globals.SQLiteConnection.Table<AppUpdateModel>().FirstOrDefault() ?? new AppUpdateModel();
        }

        public static int Update(AppUpdateModel appUpdate)
        {
            return Globals.SQLiteConnection.InsertOrReplace(appUpdate);
        }
    }
}
