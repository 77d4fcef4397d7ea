using SQLite;

namespace EvbeRa.Models.UserDataModel
{
    /// <summary>
    /// One saved birth profile, a row of the UserEnteries table. Dob, BirthTime, Timezone and the
    /// coordinates are kept as text in the form the horoscope parses them back.
    /// </summary>
    [Table("UserEnteries")]
    public class UserData
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        public string Name { get; set; }
        public string Dob { get; set; }
        public string BirthTime { get; set; }
        /// <summary>
        /// True for male, false for female.
        /// </summary>
        public bool Gender { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Longitude { get; set; }
        public string LongDir { get; set; }
        public string Latitude { get; set; }
        public string LatDir { get; set; }
        public string Timezone { get; set; }
        public bool Active { get; set; }

        /// <summary>
        /// The profile's number in the list on screen; not stored.
        /// </summary>
        [Ignore]
        public int Num { get; set; }
    }
}
