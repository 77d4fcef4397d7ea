namespace EvbeRa.Models
{
    /// <summary>
    /// A row of astrocity: latitude and longitude as degrees.minutes text such as "28.36", with
    /// latDir N/S and longDir E/W; gmtdiff in hours.
    /// </summary>
    public class Citylist
    {
        public int id { get; set; }
        public string name { get; set; }
        public string longitude { get; set; }
        public string longDir { get; set; }
        public string latitude { get; set; }
        public string latDir { get; set; }
        public int countryID { get; set; }
        public string gmtdiff { get; set; }
    }
}
