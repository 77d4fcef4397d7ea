using System.IO;
using System.Linq;
using EvbeRa.Classes;
using Phone;
using Xamarin.Forms;
using Xunit;

namespace EvbeRa.Tests
{
    /// <summary>The device runs one app per process, so the tests that start it run one at a time.</summary>
    [CollectionDefinition("device", DisableParallelization = true)]
    public class DeviceCollection
    {
    }

    [Collection("device")]
    public class DeviceTests
    {
        public DeviceTests()
        {
            // These need no web service: unless a test has set one, the daily store check at start
            // finds nothing listening on this machine.
            if (System.Environment.GetEnvironmentVariable("EVBERA_SERVICE_URL") == null)
                System.Environment.SetEnvironmentVariable("EVBERA_SERVICE_URL", "http://127.0.0.1:9");
        }

        static string EmptyDataFolder() => Directory.CreateTempSubdirectory("evbera-device-").FullName;

        static string Line(string screen, string text) => screen.Split('\n').First(line => line.Contains(text));

        [Fact]
        public void SignInEntryHasItsRoundedBorderInPixels()
        {
            var device = AndroidDevice.Start(EmptyDataFolder());
            device.Tap(device.Find("English"));
            device.Tap(device.Find("Submit"));
            var screen = device.Tap(device.Find("Login"));

            // Radius 6 dp and 12 dp side padding at density 3; the border width is taken as pixels.
            var email = Line(screen, "(Email ID)");
            Assert.Contains("stroke=2px #FF243A96 radius=18px", email);
            Assert.Contains("padding=36,0,36,0", email);
        }

        [Fact]
        public void PlainEntryIsTransparentAndGradientButtonDimsWhilePressed()
        {
            var device = AndroidDevice.Start(EmptyDataFolder());
            var screen = device.Run(() => Application.Current.MainPage.Navigation.PushModalAsync(new ContentPage
            {
                Content = new StackLayout
                {
                    Children =
                    {
                        new Entry { Placeholder = "plain" },
                        new GradientButton { Text = "Go", StartColor = Color.FromHex("#FF8800"), EndColor = Color.FromHex("#0044FF"), CornerRadius = 3 }
                    }
                }
            }));
            int go = device.Find("[ Go ]");

            Assert.Contains("{bg=#00000000}", Line(screen, "(plain)"));
            Assert.Contains("bg=gradient(LeftRight #FFFF8800,#FF0044FF) stroke=0px #FFFF8800 radius=30px alpha=255", Line(screen, "[ Go ]"));
            Assert.Contains("alpha=200", Line(device.Press(go), "[ Go ]"));
            Assert.Contains("alpha=255", Line(device.Release(go), "[ Go ]"));
        }
    }
}
