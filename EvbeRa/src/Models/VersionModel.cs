using SQLite;

namespace EvbeRa.Models
{
    /// <summary>
    /// The row of a database's Version table.
    /// </summary>
    [Table("Version")]
    public class VersionModel
    {
        public int VersionCode { get; set; }
    }
}
