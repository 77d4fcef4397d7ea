namespace EvbeRa.Models
{
    /// <summary>
    /// A city found by name, with its country and coordinates (the astrocity columns, as in
    /// Citylist).
    /// </summary>
    public class GetDirection
    {
        public int id { get; set; }
        public int CountryID { get; set; }
        public string name { get; set; }
        public string longitude { get; set; }
        public string latitude { get; set; }
        public string latDir { get; set; }
        public string longDir { get; set; }
        public string gmtdiff { get; set; }
    }
}
