namespace EvbeRa.Models
{
    /// <summary>
    /// A text looked up in a language database.
    /// </summary>
    public class GetValueModel
    {
        public string Val { get; set; }
    }
}
