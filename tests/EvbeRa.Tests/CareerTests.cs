using System;
using System.Linq;
using Calculator202x.Calculator;
using CareerLib202x;
using HoroCalc202x;
using HoroCalc202x.CalcManager;
using Xunit;

namespace EvbeRa.Tests
{
    public class CareerTests
    {
        // A chart built as the app builds it: birth record → Person → Calculation → BasicAstroFactors → Career.Yogas.
        // Latitude and longitude are degrees.minutes text, as the city table holds them.
        private static Career.Yogas YogasFor(string birth, double timezone, string latitude, string latDir, string longitude, string longDir)
        {
            DateTime moment = DateTime.Parse(birth);
            var details = new Calculation.BirthDetailsStru
            {
                Year = moment.Year, Month = moment.Month, Day = moment.Day,
                Hours = moment.Hour, Minutes = moment.Minute, Seconds = moment.Second, GMTDiff = timezone,
                LatDeg = int.Parse(latitude.Split('.')[0]), LatMT = int.Parse(latitude.Split('.')[1]),
                LatNS = latDir == "N" ? LatitudeNorthSouth.North : LatitudeNorthSouth.South,
                LongDeg = int.Parse(longitude.Split('.')[0]), LongMT = int.Parse(longitude.Split('.')[1]),
                LongEW = longDir == "E" ? LongitudeEastWest.East : LongitudeEastWest.West
            };
            var person = new Person(new Person.PersonDetails { Name = "A" }, details);
            var calculation = new Calculation(person.BirthData, RahuMeanTrue.Mean, AyanamshName.Lahiri);
            calculation.Calculate();
            return new Career.Yogas(new BasicAstroFactors(calculation));
        }

        [Fact]
        public void A_yoga_holds_for_one_birth_and_not_another()
        {
            // Delhi, the same day: a Taurus ascendant puts the 2nd lord Mercury in the 12th house
            // (DHANHANI); twelve hours later a Libra ascendant's 2nd lord Mars is in the 5th.
            Assert.Contains("DHANHANI", YogasFor("1990-05-14 06:30", 5.5, "28.36", "N", "77.12", "E").GetApplicableYogas());
            Assert.DoesNotContain("DHANHANI", YogasFor("1990-05-14 18:30", 5.5, "28.36", "N", "77.12", "E").GetApplicableYogas());
        }

        [Fact]
        public void Budh_yoga_counts_Mangal_from_Rahu()
        {
            // Delhi: Guru rises in Scorpio with Mangal, Surya and Budh; Chandra is in Leo, Rahu in
            // the next sign, Virgo, and Scorpio is the third sign from Rahu's.
            Assert.Contains("BUDH", YogasFor("1959-11-25 07:00", 5.5, "28.36", "N", "77.12", "E").GetApplicableYogas());
        }

        [Fact]
        public void Applicable_yogas_come_in_the_order_of_the_list()
        {
            var yogas = YogasFor("2001-08-09 14:45", -4, "40.42", "N", "74.00", "W").GetApplicableYogas();
            Assert.Equal(new[] { "DHANYOGA2", "DHANHANI", "RUCHAK", "GAJAKESARI", "BUDHADITYA", "CAREERCOMBOS4" }, yogas);
        }

        [Fact]
        public void Aptitude_score_sums_repeated_keys_and_gives_zeros_for_a_missing_head()
        {
            var career = new Career();
            // sunstrong: the Sun's scores, then the strong lord's: succ=5 … succ=8, job=8 … job=5.
            var score = career.GetAptitudeScore("LORD10", "SunSTRONG");
            Assert.Equal(13, score.Success);
            Assert.Equal(13, score.Job);
            Assert.Equal(default(Career.Aptitude), career.GetAptitudeScore("LORD10", "PlutoSTRONG"));
        }

        [Fact]
        public void Aptitude_score_of_a_missing_category_throws()
        {
            Assert.Throws<NullReferenceException>(() => new Career().GetAptitudeScore("LORD11", "SunSTRONG"));
        }

        [Fact]
        public void AddAptitudes_adds_every_field()
        {
            object first = new Career.Aptitude(), second = new Career.Aptitude();
            var fields = typeof(Career.Aptitude).GetProperties();
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i].SetValue(first, i + 1);
                fields[i].SetValue(second, 100 * (i + 1));
            }
            object sum = new Career().AddAptitudes((Career.Aptitude)first, (Career.Aptitude)second);
            Assert.All(fields.Select((f, i) => (int)f.GetValue(sum) - 101 * (i + 1)), d => Assert.Equal(0, d));
        }
    }
}
