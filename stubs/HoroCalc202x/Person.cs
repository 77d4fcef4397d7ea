// Stands in for the maker's calculation library: the person a chart is cast for (HoroCalc202x.Person).
using Calculator202x.Calculator;

namespace HoroCalc202x
{
    public partial class Person
    {
        public class PersonDetails
        {
            public string Name { get; set; }
            public string Place { get; set; }
            public string Country { get; set; }
        }

        private readonly PersonDetails details;

        public Person(PersonDetails details, Calculation.BirthDetailsStru birthData)
        {
            this.details = details;
            BirthData = birthData;
        }

        public Calculation.BirthDetailsStru BirthData { get; private set; }
    }
}
