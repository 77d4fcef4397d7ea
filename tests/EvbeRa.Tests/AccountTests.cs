/*
 * Runs account flows end to end against a separate web-service process. The class fixture starts
 * AccountServer.dll on a free loopback port once per test class and kills it afterwards. Each test
 * sets the service address in the environment, starts a fresh device, passes the first-launch
 * language screen and opens Login. Screens come back as text from Tap and Menu, and elements are
 * addressed by the integer Find returns, so the tests assert on substrings of what is drawn.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Phone;
using Xunit;

namespace EvbeRa.Tests
{
    /// <summary>The web service stand-in on a free port of 127.0.0.1, for the time of a test class.</summary>
    public sealed class AccountServerFixture : IDisposable
    {
        readonly Process server;

        public AccountServerFixture()
        {
            // Binding port 0 makes the OS pick a free port. The listener is then stopped so that
            // the server process can bind that same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var dll = Path.Combine(AppContext.BaseDirectory, "AccountServer.dll");
            server = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --port {port}") { RedirectStandardOutput = true });
            // Blocks until the server prints a line starting with Listening. If its output ends
            // first, ReadLine gives null, the loop ends and the address is set anyway.
            while (server.StandardOutput.ReadLine() is string line && !line.StartsWith("Listening"))
            {
            }
            Url = "http://127.0.0.1:" + port;
        }

        public string Url { get; }

        public void Dispose()
        {
            // WaitForExit after Kill keeps Dispose from returning while the process is still
            // shutting down.
            server.Kill();
            server.WaitForExit();
        }
    }

    /// <summary>
    /// xUnit does not run test classes of one collection in parallel, so tests sharing this
    /// collection never overlap on the process-wide environment variable set below.
    /// </summary>
    [Collection("device")]
    public class AccountTests : IClassFixture<AccountServerFixture>
    {
        const string Email = "asha.verma@example.com";

        public AccountTests(AccountServerFixture server)
        {
            // xUnit builds a new instance for each test, so the variable is set again before every
            // test, before its device starts.
            Environment.SetEnvironmentVariable("EVBERA_SERVICE_URL", server.Url);
        }

        /// <summary>A first launch in English, then Home's login row: the Login page on its Sign In tab.</summary>
        static AndroidDevice OpenLogin()
        {
            // A new temporary folder per call gives each device empty storage, so every test
            // begins at the first-launch language screen.
            var device = AndroidDevice.Start(Directory.CreateTempSubdirectory("evbera-account-").FullName);
            device.Tap(device.Find("English"));
            device.Tap(device.Find("Submit"));
            device.Tap(device.Find("Login"));
            return device;
        }

        /// <summary>Types into the Sign In tab's two fields and taps Sign In; returns the screen.</summary>
        static string SignIn(AndroidDevice device, string email, string password)
        {
            // The password field is taken to be the element right after the first entry, so these
            // tests depend on the order of the two fields on the tab.
            int emailEntry = device.Find("entry:");
            device.Type(emailEntry, email);
            device.Type(emailEntry + 1, password);
            return device.Tap(device.Find("[ Sign In ]"));
        }

        [Fact]
        public void SignInChecksItsFieldsAndLogOutBringsTheLoginRowBack()
        {
            var device = OpenLogin();
            // Tapping with both fields empty must complain about the email first. Then a malformed
            // address, a wrong password and an unknown account must each give their own message.
            Assert.Contains("Please enter your email address", device.Tap(device.Find("[ Sign In ]")));
            Assert.Contains("Please enter a valid email address", SignIn(device, "asha.verma@example", "Stars2024"));
            Assert.Contains("Incorrect password", SignIn(device, Email, "Stars2025"));
            Assert.Contains("is not associated with a Obralin account", SignIn(device, "nobody@example.com", "Stars2024"));
            // Dismisses the alert left by the unknown-account attempt before the correct sign-in.
            device.Tap(device.Find("[ Ok ]"));

            Assert.Contains("Sync your birth profiles", SignIn(device, Email, "Stars2024"));
            var menu = device.Menu();
            Assert.Contains("Asha Verma", menu);
            Assert.Contains(Email, menu);

            var home = device.Tap(device.Find("Logout"));
            Assert.Contains("Login to keep your birth profiles", home);
            // After logout, the sync row must be gone from Home as well as the login row coming
            // back.
            Assert.DoesNotContain("Sync", home);
        }

        [Fact]
        public void SyncBringsTheAccountsProfileIntoHome()
        {
            var device = OpenLogin();
            // Signing in alone must not bring the account's profile into Home; only Sync below
            // does, and the row must show its index, name, birth date and time.
            Assert.DoesNotContain("Ravi Kumar", SignIn(device, Email, "Stars2024"));

            Assert.Contains("1  Ravi Kumar  1990-05-14  08:30:00", device.Tap(device.Find("Sync")));
        }

        [Fact]
        public void SignUpAsksForVerificationAndRefusesATakenEmail()
        {
            var device = OpenLogin();
            device.Tap(device.Find("Sign Up"));
            device.Type(device.Find("(Name)"), "Meena Rao");
            int email = device.Find("(Email ID)"), password = device.Find("(Password)"), signUp = device.Find("[ Sign Up ]");
            device.Type(email, "meena.rao@example.com");
            device.Type(password, "Moon77");

            Assert.Contains("We have sent you an email to validate your Email ID", device.Tap(signUp));
            device.Tap(device.Find("[ Ok ]"));
            // The same details sent again after the first success must be refused as already
            // taken.
            Assert.Contains("Someone's already using that email.", device.Tap(signUp));
        }

        [Fact]
        public void ForgotPasswordSendsALinkOnlyToAKnownEmail()
        {
            var device = OpenLogin();
            device.Tap(device.Find("Forgot Password?"));
            device.Type(device.Find("(Email ID)"), Email);
            Assert.Contains("A password recovery link has been sent", device.Tap(device.Find("[ Recover Password ]")));
            device.Tap(device.Find("[ Ok ]"));

            // The page is opened again after the alert is dismissed, so the unknown address is
            // typed into a freshly found field.
            device.Tap(device.Find("Forgot Password?"));
            device.Type(device.Find("(Email ID)"), "nobody@example.com");
            Assert.Contains("This email id does not exist. Please sign up.", device.Tap(device.Find("[ Recover Password ]")));
        }
    }
}
