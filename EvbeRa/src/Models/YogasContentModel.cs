namespace EvbeRa.Models
{
    /// <summary>
    /// One entry of the career report: its page id (from 6 on), heading and text.
    /// </summary>
    public class YogasContentModel
    {
        public string Id { get; set; }
        public string Head { get; set; }
        public string body { get; set; }
    }
}
