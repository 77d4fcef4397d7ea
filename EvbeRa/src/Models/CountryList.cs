namespace EvbeRa.Models
{
    /// <summary>
    /// A row of astrocountry: gmtDiff is the country's time zone in hours, such as "5.5".
    /// </summary>
    public class CountryList
    {
        public int id { get; set; }
        public string name { get; set; }
        public string gmtDiff { get; set; }
    }
}
