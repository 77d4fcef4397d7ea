using System.Collections.Generic;

namespace EvbeRa.Models
{
    /// <summary>
    /// A group of horoscope tiles under one heading, two tiles to a row.
    /// </summary>
    public class HoroscopeGroupModel : List<HoroscopeModel>
    {
        public string Heading { get; set; }

        public HoroscopeGroupModel(string heading, List<HoroscopeModel> rows) : base(rows)
        {
            Heading = heading;
        }
    }

    /// <summary>
    /// One row of tiles. The frame ids are the Predictions page numbers the tiles open; a row with
    /// one tile hides the second frame and spans the first over both columns.
    /// </summary>
    public class HoroscopeModel
    {
        public string FirstTitle { get; set; }
        public string FirstSource { get; set; }
        public string FirstFrameId { get; set; }
        public bool FirstFrameVisible { get; set; }
        public int FirstColumnNo { get; set; }
        public int FirstColumnSpanNo { get; set; }

        public string SecondTitle { get; set; }
        public string SecondSource { get; set; }
        public string SecondFrameId { get; set; }
        public bool SecondFrameVisible { get; set; }
        public int SecondColumnNo { get; set; }
        public int SecondColumnSpanNo { get; set; }
    }
}
