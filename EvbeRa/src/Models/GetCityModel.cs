namespace EvbeRa.Models.GetCityModel
{
    /// <summary>
    /// One row of the city search: the city's id in astrocity, its name, and its country's name
    /// shown under it (so cities of the same name in different countries can be told apart).
    /// </summary>
    public class GetCity
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string CountryId { get; set; }
    }
}
