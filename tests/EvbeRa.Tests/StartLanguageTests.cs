/*
 * Tests the first launch's language choice, its persistence across launches, the app database's
 * version table and the replacement of an outdated language database. Calling AndroidDevice.Start
 * again on the same data folder acts as a relaunch of the app. Scalar reads or changes the
 * database files directly through SQLite-net between launches.
 */
using System.IO;
using Phone;
using Xunit;

namespace EvbeRa.Tests
{
    /// <summary>Start, the app database and the language choice (first launch and the menu's "Change language").</summary>
    [Collection("device")]
    public class StartLanguageTests
    {
        public StartLanguageTests()
        {
            // No web service for these: the daily store check at start finds nothing listening.
            System.Environment.SetEnvironmentVariable("EVBERA_SERVICE_URL", "http://127.0.0.1:9");
        }

        /// <summary>
        /// A new folder on each call, so the first Start on it is a first launch.
        /// </summary>
        static string EmptyDataFolder() => Directory.CreateTempSubdirectory("evbera-start-").FullName;

        /// <summary>A first launch on dataDir where the person picks Hindi and submits.</summary>
        static AndroidDevice ChooseHindi(string dataDir)
        {
            var device = AndroidDevice.Start(dataDir);
            device.Tap(device.Find("Hindi"));
            device.Tap(device.Find("Submit"));
            return device;
        }

        static int Scalar(string database, string sql)
        {
            // A new connection for each query, disposed afterwards, so the app's next start finds
            // the file closed.
            using (var db = new SQLite.SQLiteConnection(database))
                return db.ExecuteScalar<int>(sql);
        }

        [Fact]
        public void FirstLaunchChoosingHindiShowsTheMenuInHindi()
        {
            var device = AndroidDevice.Start(EmptyDataFolder());
            Assert.Contains("Choose Language", device.Screen);
            device.Tap(device.Find("Hindi"));
            device.Tap(device.Find("Submit"));

            var menu = device.Menu();
            Assert.Contains("होम", menu);
            Assert.Contains("भाषा बदलें", menu);
            Assert.DoesNotContain("Change Language", menu);
        }

        [Fact]
        public void SecondLaunchOnTheSameDataOpensTheSideBarInHindi()
        {
            string data = EmptyDataFolder();
            ChooseHindi(data);

            var device = AndroidDevice.Start(data);
            Assert.Contains("व्यक्ति चुनें", device.Screen);
            Assert.DoesNotContain("Choose Language", device.Screen);
            Assert.Contains("सेटिंग्स", device.Menu());
        }

        [Fact]
        public void LaunchLeftAtTheChoiceShowsTheChoiceAgain()
        {
            string data = EmptyDataFolder();
            // Started but left at the choice, so nothing is recorded for the next start.
            AndroidDevice.Start(data);

            Assert.Contains("Choose Language", AndroidDevice.Start(data).Screen);
        }

        [Fact]
        public void FirstStartBringsTheAppDatabaseToVersion1Once()
        {
            string data = EmptyDataFolder();
            AndroidDevice.Start(data);
            // Started twice, so a count of one shows that the second start added no version row.
            AndroidDevice.Start(data);

            string db = Path.Combine(data, "EvbeRa.db3");
            Assert.Equal(1, Scalar(db, "SELECT VersionCode FROM Version"));
            Assert.Equal(1, Scalar(db, "SELECT count(*) FROM Version"));
            // Both named tables exist after the first start.
            Assert.Equal(2, Scalar(db, "SELECT count(*) FROM sqlite_master WHERE name IN ('ApplikeModel', 'AppUpdateModel')"));
        }

        [Fact]
        public void OutdatedLanguageDatabaseIsReplacedAtStart()
        {
            string data = EmptyDataFolder();
            ChooseHindi(data);
            string hindi = Path.Combine(data, "EvbeRa.Hindi");
            // Version 0 marks the Hindi database as outdated; the next start must replace it,
            // bringing it back to version 1.
            Scalar(hindi, "UPDATE Version SET VersionCode = 0");

            AndroidDevice.Start(data);
            Assert.Equal(1, Scalar(hindi, "SELECT VersionCode FROM Version"));
        }

        [Fact]
        public void ChangeLanguageFromTheMenuBackToEnglish()
        {
            var device = ChooseHindi(EmptyDataFolder());
            device.Menu();
            device.Tap(device.Find("भाषा बदलें"));
            device.Tap(device.Find("English"));
            // The UI stays in Hindi until submitting, so the submit button is found by its Hindi
            // label.
            var home = device.Tap(device.Find("जमा करें"));

            Assert.Contains("Choose Person", home);
            Assert.Contains("Change Language", device.Menu());
        }
    }
}
