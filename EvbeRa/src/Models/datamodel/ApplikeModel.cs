using EvbeRa.Classes;
using SQLite;

namespace EvbeRa.Models.datamodel
{
    /// <summary>
    /// The "like this app?" record: the launch count since the last answer and whether the user
    /// asked never to be asked again. One row, in the ApplikeModel table.
    /// </summary>
    public class ApplikeModel
    {
        [Table("ApplikeModel")]
        public class Applike
        {
            [PrimaryKey]
            public int Id { get; set; }
            public int LikeCount { get; set; }
            public bool IsNeverShow { get; set; }
        }

        /// <summary>
        /// The stored record, or a new one with a zero count when none is stored yet.
        /// </summary>
        public static Applike Get()
        {
            return Globals.SQLiteConnection.Table<Applike>().FirstOrDefault() ?? new Applike();
        }

        public static int Update(Applike applike)
        {
            return Globals.SQLiteConnection.InsertOrReplace(applike);
        }
    }
}
