namespace EvbeRa.Models
{
    /// <summary>
    /// An entry of the side bar menu; id says what a tap on it does.
    /// </summary>
    public class MasterPageItem
    {
        public int id { get; set; }
        public string Title { get; set; }
        public string Icon { get; set; }
    }
}
