namespace EvbeRa.Models.PlanetaryModel
{
    /// <summary>
    /// The column titles of the planet positions table.
    /// </summary>
    public class PlanetaryHeader
    {
        public string PlanetsHeader { get; set; }
        public string DirHeader { get; set; }
        public string RashiHeader { get; set; }
        public string Lord1Header { get; set; }
        public string DegreesHeader { get; set; }
        public string NakshatraHeader { get; set; }
        public string Lord2Header { get; set; }
        public string KarakHeader { get; set; }
        public string OtherHeader { get; set; }
    }

    /// <summary>
    /// One planet's row of the planet positions table, in the order of the header's columns.
    /// </summary>
    public class PlanetaryData
    {
        public string PlanetsData { get; set; }
        public string DirData { get; set; }
        public string RashiData { get; set; }
        public string Lord1Data { get; set; }
        public string DegreesData { get; set; }
        public string NakshatraData { get; set; }
        public string Lord2Data { get; set; }
        public string KarakData { get; set; }
        public string OtherData { get; set; }
    }
}
