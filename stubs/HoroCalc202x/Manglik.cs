// Stands in for the maker's calculation library: the Manglik and gemstone reports (HoroCalc202x).
using HoroCalc202x.CalcManager;

namespace HoroCalc202x
{
    /// <summary>Built for each chart by the app; it reads nothing from it yet.</summary>
    public partial class Manglik
    {
        private readonly BasicAstroFactors chart;
        private readonly Person person;

        public Manglik(BasicAstroFactors chart, Person person, CalculationMode mode)
        {
            this.chart = chart;
            this.person = person;
        }
    }

    /// <summary>Built for each chart by the app; it reads nothing from it yet.</summary>
    public partial class Gemstone
    {
        private readonly BasicAstroFactors chart;
        private readonly Person person;

        public Gemstone(BasicAstroFactors chart, Person person, CalculationMode mode)
        {
            this.chart = chart;
            this.person = person;
        }
    }
}
