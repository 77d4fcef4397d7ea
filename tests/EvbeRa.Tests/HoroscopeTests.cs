/*
 * Tests the horoscope screens opened from Home's profiles. StartWith stores births through the
 * app's ISQLite before choosing English. View finds a profile's view icon on its Home line and
 * taps it, and Open then taps one of the tiles. Line picks a screen line by how it starts. The
 * tests check the chart's signs and planet rows, how far the career report's Next leads, a report
 * with no career yoga, and the birth chart's style after Settings changes it.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using EvbeRa.Classes;
using EvbeRa.Interfaces;
using EvbeRa.Models.UserDataModel;
using Phone;
using Xamarin.Forms;
using Xunit;

namespace EvbeRa.Tests
{
    [Collection("device")]
    public class HoroscopeTests
    {
        public HoroscopeTests()
        {
            // No web service for these: the daily store check at start finds nothing listening.
            System.Environment.SetEnvironmentVariable("EVBERA_SERVICE_URL", "http://127.0.0.1:9");
        }

        /// <summary>
        /// Starts the app on a new data folder holding births made in New Delhi, chooses English,
        /// and so arrives at Home with them listed.
        /// </summary>
        static AndroidDevice StartWith(params (string name, string dob, string time)[] births)
        {
            var device = AndroidDevice.Start(Directory.CreateTempSubdirectory("evbera-horoscope-").FullName);
            // Runs inside the app through device.Run, so DependencyService resolves the ISQLite
            // that the app registered.
            device.Run(() => { foreach (var birth in births) AddBirth(birth.name, birth.dob, birth.time); });
            device.Tap(device.Find("English"));
            device.Tap(device.Find("Submit"));
            return device;
        }

        /// <summary>
        /// Every birth is stored as male with New Delhi's degrees.minutes coordinates and timezone
        /// 5.5.
        /// </summary>
        static void AddBirth(string name, string dob, string time) => DependencyService.Get<ISQLite>().InsertUser(new UserData
        {
            Name = name, Dob = dob, BirthTime = time, Gender = true, City = "New Delhi", Country = "India",
            Latitude = "28.36", LatDir = "N", Longitude = "77.12", LongDir = "E", Timezone = "5.5"
        });

        /// <summary>Views the profile shown on Home's line with this name: its horoscope tiles.</summary>
        static string View(AndroidDevice device, string name)
        {
            // The two-space padding keeps "Ravi" from matching a line such as "  Ravi Kumar  ".
            var home = device.Screen.Split('\n').First(line => line.Contains("  " + name + "  "));
            // Of the parts split at '[', the one holding IconView begins with its number: "12]
            // <IconView.png>" gives 12.
            return device.Tap(int.Parse(home.Split("[").First(part => part.Contains("IconView")).Split(']')[0]));
        }

        static string Open(AndroidDevice device, string name, string tile)
        {
            View(device, name);
            return device.Tap(device.Find(tile));
        }

        /// <summary>
        /// StartsWith rather than Contains, so "Lagna  " matches only the line that begins with it.
        /// </summary>
        static string Line(string screen, string start) => screen.Split('\n').First(line => line.StartsWith(start));

        [Fact]
        public void ABirthShowsWhatItsChartComputesAndAnotherBirthAnotherChart()
        {
            // Starts with no stored births; Ravi is added through the form.
            var device = StartWith();
            device.Tap(device.Find("IconAdd"));
            device.Type(device.Find("(Name)"), "Ravi");
            device.Type(device.Find("date:"), "1985-03-21");
            device.Type(device.Find("time:"), "06:15");
            device.Tap(device.Find("Select City"));
            device.Type(device.Find("search:"), "New Delhi");
            device.Tap(device.Find("India"));
            device.Tap(device.Find("Submit"));

            var basics = Open(device, "Ravi", "Astrology Basics");
            Assert.Equal("Lagna  Pisces", Line(basics, "Lagna  "));
            Assert.Equal("Rashi (Moon Sign)  Pisces", Line(basics, "Rashi (Moon Sign)"));
            device.Tap(device.Find("IconNext"));
            // Two Nexts reach the positions page. Its rows lie between the "Planets  Motion"
            // header and the line with the back icon.
            var positions = device.Tap(device.Find("IconNext")).Split('\n')
                .SkipWhile(line => !line.StartsWith("Planets  Motion")).Skip(1).TakeWhile(line => !line.Contains("IconBack")).ToList();
            Assert.Equal(13, positions.Count);
            Assert.StartsWith("Asc  Pisces", positions[0]);
            // The eighth row, index 7, is the Moon's.
            Assert.StartsWith("Mo  Direct  Pisces", positions[7]);

            // Asha is stored while a chart page is open; the two backs return to Home, where she
            // is then opened.
            device.Run(() => AddBirth("Asha", "1990-08-15", "10:30:00"));
            device.Back();
            device.Back();
            basics = Open(device, "Asha", "Astrology Basics");
            Assert.Equal("Lagna  Virgo", Line(basics, "Lagna  "));
            Assert.Equal("Rashi (Moon Sign)  Taurus", Line(basics, "Rashi (Moon Sign)"));
        }

        [Fact]
        public void NextLeadsFromTheCareerOutlookToTheReportsLastEntryAndBackReturns()
        {
            var device = StartWith(("Ravi", "1985-03-21", "06:15:00"));
            var screen = Open(device, "Ravi", "Your Career and Possibilities");
            int pages = 0;
            // The 40-page cap ends the loop even if Next never goes away, and the count is then
            // checked against 32.
            while (screen.Contains("IconNext") && pages < 40)
            {
                screen = device.Tap(device.Find("IconNext"));
                pages++;
                Assert.DoesNotContain("There is no data", screen);
            }

            Assert.Equal(32, pages);
            // The yoga entries' own list keeps none of the conclusions that follow them.
            Assert.Empty(Globals.YogasContentList.Intersect(Globals.ConclisiontList));
            Assert.Contains("Mantra  <User>  Ravi ==", screen);
            // Back from the last entry returns one page.
            screen = device.Tap(device.Find("IconBack"));
            Assert.Contains("Donation  <User>  Ravi ==", screen);
            Assert.Contains("IconNext", screen);
        }

        [Fact]
        public void WithoutCareerYogaTheReportStillReadsTheChart()
        {
            var device = StartWith(("Asha", "1990-08-15", "10:30:00"));
            // Asha's birth has no career yoga, so her tiles offer no Yogas.
            var tiles = View(device, "Asha");
            device.Tap(device.Find("Your Career and Possibilities"));
            var screen = device.Tap(device.Find("IconNext"));

            Assert.Contains("Predictions", tiles);
            Assert.DoesNotContain("Yogas", tiles);
            Assert.Contains("Your Ascendant and Career", screen);
            Assert.Contains("Mantra", tiles);
        }

        [Fact]
        public void TheBirthChartIsNorthIndianThenSouthIndianOnceSettingsChooseIt()
        {
            var device = StartWith(("Ravi", "1985-03-21", "06:15:00"));
            var north = Open(device, "Ravi", "Birth Chart");
            Assert.Contains("<ImageNorth.png>", north);
            Assert.Contains("\n12  Asc\nSu  Me  Ve  Mo\n", north);
            Assert.Contains("Asc - Ascendant  Su - Sun", north);

            device.Back();
            device.Back();
            // Settings is reached from the menu; after Submit, Home is reopened from the menu to
            // view the chart again.
            device.Menu();
            device.Tap(device.Find("Settings"));
            device.Tap(device.Find("South Indian"));
            device.Tap(device.Find("Submit"));
            device.Menu();
            device.Tap(device.Find("Home"));
            // Removes the "[n] " element numbers so the grid's text can be matched across its
            // lines.
            var south = Regex.Replace(Open(device, "Ravi", "Birth Chart"), @"\[\d+\] ", "");

            // The South chart keeps each sign in its place: the Pisces ascendant sits with the
            // planets in the Pisces cell.
            Assert.Contains("<ImageSouth.png>", south);
            Assert.Contains("\n12\nAsc  Su  Me  Ve  Mo\n1  (tap)\nMa  Ra\n", south);
            Assert.Contains("Asc - Ascendant  Su - Sun", south);
        }
    }
}
