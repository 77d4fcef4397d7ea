/*
 * Tests Home's birth profiles by driving the in-process device. StartOnHome chooses English and
 * submits. Fill types the form's fields and picks the first city that the search returns.
 * AddProfile opens the form with the add icon, fills it and submits. On finds a row's own edit or
 * delete icon by its place on that row's line.
 */
using System.IO;
using System.Linq;
using Phone;
using Xunit;

namespace EvbeRa.Tests
{
    /// <summary>Home's birth profiles: add through the form, search, edit, delete, and the form's checks.</summary>
    [Collection("device")]
    public class HomeTests
    {
        public HomeTests()
        {
            // No web service for these: the daily store check at start finds nothing listening.
            System.Environment.SetEnvironmentVariable("EVBERA_SERVICE_URL", "http://127.0.0.1:9");
        }

        /// <summary>A first launch in English, left on Home.</summary>
        static AndroidDevice StartOnHome()
        {
            var device = AndroidDevice.Start(Directory.CreateTempSubdirectory("evbera-home-").FullName);
            device.Tap(device.Find("English"));
            device.Tap(device.Find("Submit"));
            return device;
        }

        /// <summary>The number before what on the screen's line holding row.</summary>
        static int On(string screen, string row, string what)
        {
            // Throws if no line holds row. The number is read from the last '[' before what, up to
            // the next ']'. In "2  Ravi  [7] <IconEdit.png>  [8] <IconDelete.png>", asking for
            // "<IconDelete.png>" gives 8.
            string line = screen.Split('\n').First(l => l.Contains(row));
            int at = line.IndexOf(what);
            int open = line.LastIndexOf('[', at);
            return int.Parse(line.Substring(open + 1, line.IndexOf(']', open) - open - 1));
        }

        /// <summary>Fills the open form and picks the first city the search finds; returns the form's screen.</summary>
        static string Fill(AndroidDevice device, string name, string date, string time, string city)
        {
            device.Type(device.Find("entry:"), name);
            device.Type(device.Find("date:"), date);
            device.Type(device.Find("time:"), time);
            device.Tap(device.Find("<LocationIcon.png>"));
            int search = device.Find("search:");
            device.Type(search, city);
            // The element just after the search box is taken as the first search result.
            return device.Tap(search + 1);
        }

        static string AddProfile(AndroidDevice device, string name, string date, string time, string city)
        {
            device.Tap(device.Find("<IconAdd.png>"));
            Fill(device, name, date, time, city);
            return device.Tap(device.Find("[ Submit ]"));
        }

        [Fact]
        public void ProfilesAddedThroughTheFormShowNumberedAndSearchKeepsPrefixMatches()
        {
            var device = StartOnHome();
            Assert.Contains("Choose Person", device.Screen);

            device.Tap(device.Find("<IconAdd.png>"));
            // Only the first profile picks a gender; the second keeps the form's default.
            device.Tap(device.Find("Female"));
            var form = Fill(device, "Asha", "1990-05-21", "14:30", "pu");
            Assert.Contains("Pune, India", form);
            device.Tap(device.Find("[ Submit ]"));
            var home = AddProfile(device, "Ravi Kumar", "1985-01-02", "06:05", "new del");

            // Rows are numbered in the order they were added, and the time is shown with seconds.
            Assert.Contains("1  Asha  1990-05-21  14:30:00", home);
            Assert.Contains("2  Ravi Kumar  1985-01-02  06:05:00", home);

            // "a" is the start of Asha only; Ravi Kumar holds an "a" further in.
            var found = device.Type(device.Find("search:"), "A");
            Assert.Contains("1  Asha", found);
            Assert.DoesNotContain("Ravi Kumar", found);
            // Clearing the search brings back the full list.
            Assert.Contains("2  Ravi Kumar", device.Type(device.Find("search:"), ""));
        }

        [Fact]
        public void EditShowsOnHomeAndConfirmedDeleteRemovesTheProfile()
        {
            var device = StartOnHome();
            AddProfile(device, "Asha", "1990-05-21", "14:30", "pu");
            var home = AddProfile(device, "Ravi", "1985-01-02", "06:05", "new del");

            // Each row has its own edit icon, so the icon is found on Asha's line rather than
            // anywhere on the screen.
            device.Tap(On(home, "Asha", "<IconEdit.png>"));
            Fill(device, "Asha Rao", "1991-06-22", "09:15", "mumbai");
            home = device.Tap(device.Find("[ Submit ]"));
            Assert.Contains("1  Asha Rao  1991-06-22  09:15:00", home);
            Assert.Contains("Mumbai, India", device.Tap(On(home, "Asha Rao", "<IconEdit.png>")));
            // Backing out of the edit form without submitting returns to Home.
            home = device.Back();

            device.Tap(On(home, "Ravi", "<IconDelete.png>"));
            Assert.Contains("2  Ravi", device.Tap(device.Find("[ No ]")));
            // Reuses the number read from the earlier Home screen, since No left the list
            // unchanged.
            device.Tap(On(home, "Ravi", "<IconDelete.png>"));
            Assert.Contains("Are you sure you want to delete this profile?", device.Screen);
            home = device.Tap(device.Find("[ Yes ]"));
            Assert.DoesNotContain("Ravi", home);
            Assert.Contains("1  Asha Rao", home);
        }

        [Fact]
        public void SaveWithNoNameOrNoBirthPlaceIsRefusedWithItsMessage()
        {
            var device = StartOnHome();
            device.Tap(device.Find("<IconAdd.png>"));

            // An empty form shows both messages at once.
            var form = device.Tap(device.Find("[ Submit ]"));
            Assert.Contains("Please enter your name", form);
            Assert.Contains("Please choose the birth place", form);

            // A city is chosen, but a name of only spaces is still refused.
            form = Fill(device, "  ", "1990-05-21", "14:30", "pu");
            Assert.DoesNotContain("Please choose the birth place", form);
            form = device.Tap(device.Find("[ Submit ]"));
            Assert.Contains("Please enter your name", form);

            // The refused form saved nothing, so Home shows no edit icon.
            Assert.DoesNotContain("<IconEdit.png>", device.Back());
        }
    }
}
