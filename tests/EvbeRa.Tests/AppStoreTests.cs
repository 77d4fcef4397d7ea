/*
 * Tests the app's store features through an AndroidDevice: the rating prompt, the back-to-exit
 * toast, the update popup, sharing and feedback. Most tests run the device in this process and
 * read each returned screen as text; the exit test runs the device as a child process instead. The
 * constructor points EVBERA_SERVICE_URL at an address with nothing listening before every test.
 * Store overrides that address for as long as it lives, so it has to be constructed before
 * AndroidDevice.Start for the check at start to reach it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using EvbeRa.Models.datamodel;
using Phone;
using Xamarin.Essentials;
using Xunit;

namespace EvbeRa.Tests
{
    [Collection("device")]
    public class AppStoreTests
    {
        /// <summary>
        /// Written without a scheme because the update test expects it over http and the share test
        /// over https.
        /// </summary>
        const string StorePage = "play.google.com/store/apps/details?id=com.obralin.careerkundali";
        const string NoService = "http://127.0.0.1:9";

        public AppStoreTests()
        {
            // Unless a test starts the store, the daily check at start finds nothing listening.
            Environment.SetEnvironmentVariable("EVBERA_SERVICE_URL", NoService);
        }

        /// <summary>
        /// Each call makes a new temporary folder, so every Start on it is a first launch with no
        /// stored data.
        /// </summary>
        static string NewDataFolder() => Directory.CreateTempSubdirectory("evbera-store-").FullName;

        /// <summary>A first launch: English is already chosen, so Submit leads to Home.</summary>
        static AndroidDevice StartOnHome()
        {
            var device = AndroidDevice.Start(NewDataFolder());
            device.Tap(device.Find("[ Submit ]"));
            return device;
        }

        /// <summary>Writes the launch count into the app's own storage, as that many launches leave it.</summary>
        static void SetLaunchCount(AndroidDevice device, int count) => device.Run(() =>
        {
            // Reads the stored record, changes only LikeCount and writes the record back.
            var applike = ApplikeModel.Get();
            applike.LikeCount = count;
            ApplikeModel.Update(applike);
        });

        /// <summary>The web service stand-in on a free port of 127.0.0.1, its store page giving version.</summary>
        sealed class Store : IDisposable
        {
            readonly Process server;

            public Store(string version)
            {
                // Binding port 0 makes the system pick a free port; the listener is stopped again
                // so the server can bind that same port.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                var dll = Path.Combine(AppContext.BaseDirectory, "AccountServer.dll");
                // Standard output is redirected so the constructor can wait for the server's ready
                // line.
                server = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --port {port} --store-version {version}") { RedirectStandardOutput = true });
                // Returns on the first line starting with "Listening", or when the output ends
                // because ReadLine gives null.
                while (server.StandardOutput.ReadLine() is string line && !line.StartsWith("Listening"))
                {
                }
                // Set only once the server is listening, so a device started afterwards checks
                // this port; the next test's constructor resets it.
                Environment.SetEnvironmentVariable("EVBERA_SERVICE_URL", "http://127.0.0.1:" + port);
            }

            public void Dispose()
            {
                // Waiting for exit ensures the server process is gone before the next test starts
                // its own.
                server.Kill();
                server.WaitForExit();
            }
        }

        [Fact]
        public void AtSixLaunchesBackOnHomeAsksAndNoToRatingNeverAsksAgain()
        {
            var device = StartOnHome();
            SetLaunchCount(device, 6);

            Assert.Contains("Do you like EvbeRa?", device.Back());
            Assert.Contains("rating us 5* on the play store?", device.Tap(device.Find("[ Yes ]")));
            device.Tap(device.Find("[ No ]"));
            // The count is six again, so a prompt that stays away here is kept away by the
            // recorded No, not by the count.
            SetLaunchCount(device, 6);

            // The only back on Home in the test process: a second one within 2 s would end it.
            var home = device.Back();
            Assert.DoesNotContain("Do you like", home);
            Assert.Contains("[toast] Press back again to exit", home);
        }

        [Fact]
        public void BelowSixLaunchesBackShowsTheToastAndASecondBackEndsTheApp()
        {
            // A second back on Home ends the app and, with it, the process running the device, so
            // this test runs the device as a child process.
            var dll = Path.Combine(AppContext.BaseDirectory, "AndroidDevice.dll");
            var info = new ProcessStartInfo("dotnet", $"\"{dll}\" --data \"{NewDataFolder()}\"") { RedirectStandardInput = true, RedirectStandardOutput = true };
            // The child process gets the variable through its own environment, because the
            // constructor's setting only applies to this process.
            info.Environment["EVBERA_SERVICE_URL"] = NoService;
            var phone = Process.Start(info);
            // A watchdog kills the child after 60 s, so a hung app cannot stall the test run.
            _ = Task.Delay(TimeSpan.FromSeconds(60)).ContinueWith(_ => { if (!phone.HasExited) phone.Kill(); });
            // Reads lines until one contains text. It returns null if the output ends first, so
            // the NotNull asserts fail when the app exits early.
            string Until(string text)
            {
                string line;
                while ((line = phone.StandardOutput.ReadLine()) != null && !line.Contains(text))
                {
                }
                return line;
            }

            // Takes the element number from a line such as "[4] [ Submit ]", which gives "4", for
            // the "tap" command.
            var submit = Regex.Match(Until("[ Submit ]"), @"\[(\d+)\] \[ Submit \]").Groups[1].Value;
            phone.StandardInput.WriteLine("tap " + submit);
            Assert.NotNull(Until("Choose Person"));
            phone.StandardInput.WriteLine("back");
            Assert.NotNull(Until("[toast] Press back again to exit"));
            phone.StandardInput.WriteLine("back");

            // Standard input stays open, so only the app itself can end the device.
            Assert.True(phone.WaitForExit(10000));
            // The app ending on its own shows up as a non-zero exit code.
            Assert.NotEqual(0, phone.ExitCode);
        }

        [Fact]
        public void NewerVersionInTheStoreShowsTheUpdatePopupAndUpdateNowOpensTheStorePage()
        {
            // The store is given one minor version higher with two parts: an installed "1.2.3"
            // gives "1.3".
            var installed = new Version(AppInfo.VersionString);
            using (new Store(new Version(installed.Major, installed.Minor + 1).ToString()))
            {
                var device = AndroidDevice.Start(NewDataFolder());
                // The language's text, not the layout's default.
                Assert.Contains("There's a new version available.", device.Screen);

                var screen = device.Tap(device.Find("[ Update Now ]"));
                Assert.DoesNotContain("Update Available", screen);
                Assert.Contains("[opened] VIEW http://" + StorePage, screen);
            }
        }

        [Fact]
        public void SameVersionInTheStoreShowsNoUpdatePopup()
        {
            using (new Store(AppInfo.VersionString))
            {
                Assert.DoesNotContain("Update Available", AndroidDevice.Start(NewDataFolder()).Screen);
            }
        }

        [Fact]
        public void ShareInTheMenuShowsTheSharedTextAndLink()
        {
            var device = StartOnHome();
            device.Menu();

            var screen = device.Tap(device.Find("Share Application"));
            Assert.Contains("[share] EvbeRa | I liked this app 'EvbeRa' for Android phones!", screen);
            Assert.Contains("URL: https://" + StorePage, screen);
        }

        [Fact]
        public void FeedbackWithNoTextIsRefusedAndWithTextGoesToTheEmailComposer()
        {
            var device = StartOnHome();
            device.Menu();
            device.Tap(device.Find("Send Feedback"));

            var screen = device.Tap(device.Find("[ Send ]"));
            Assert.Contains("[toast] Please write your feedback", screen);
            Assert.DoesNotContain("[email]", screen);

            device.Type(device.Find("(Write your feedback)"), "Clear and quick");
            screen = device.Tap(device.Find("[ Send ]"));
            Assert.Contains("[email] to: support@obralin.example | subject: EvbeRa Send Feedback | body: Clear and quick", screen);
        }
    }
}
