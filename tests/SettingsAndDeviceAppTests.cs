using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Host;
using Android.Widget;
using SyveTor.Geofencing;
using SyveTor.Tests.Support;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// Settings, geofencing, push, connectivity and analytics joined to the app, run through the
    /// app harness as stubs/Device runs them.
    /// </summary>
    [Collection("Engine")]
    public class SettingsAndDeviceAppTests
    {
        /// <summary>
        /// The switch's label on the Notifications settings screen; the tests both find it and tap
        /// it by this exact text.
        /// </summary>
        private const string GeofencingSwitch = "Offers when I am near a restaurant";

        [Fact]
        public void SettingsListTheirEntriesAndTheNotificationSwitchAndTheCityRun()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                OpenSettings(app);
                Assert.Contains("Language (English)", app.Texts());
                app.Click("Notifications");
                // A new guest starts with the switch unchecked, so the tap that follows is what
                // turns the geofencing module on.
                Assert.False(((CompoundButton) app.WaitForView(v => v is CompoundButton s && s.Text == GeofencingSwitch)).Checked);
                app.Click(GeofencingSwitch);
                Assert.True(GeofencingModule.Instance.Enabled);

                app.Back();
                // The entry's label carries the city chosen at start; picking another city should
                // bring new content, which the wait for the next text confirms.
                app.Click("City (Northtown)");
                app.Click("Southville");
                app.WaitForView(v => v is TextView t && t.Text == "Riverside terrace is open");
            }
        }

        [Fact]
        public void AGeofenceSwitchedOnIsRegisteredAndItsEntryIsReportedToTheServer()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                OpenSettings(app);
                app.Click("Notifications");
                app.Click(GeofencingSwitch);
                // Two Backs leave Notifications and then Settings, and the main screen list must
                // show before the fence count is checked.
                app.Back();
                app.Back();
                app.WaitForView(v => AppHarness.IdName(v) == "main_screen_list");
                WaitUntil(() => Device.GeofenceCount == 1);

                // The device is moved to these coordinates so that the registered fence reports an
                // entry, which the core sends to the server.
                Device.SetLocation(50.0001, 8.0001);
                // The server's answer pauses geofencing.
                WaitUntil(() => !GeofencingModule.Instance.AreGeofencesEnabled());
            }
        }

        [Fact]
        public void APushMessageIsShownAndReportedToTheServer()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                var push = new Intent("com.google.android.c2dm.intent.RECEIVE");
                push.PutExtra("message", "Happy hour from 5 pm");
                Device.Application.SendBroadcast(push);

                // The predicate only matches an OK button while the push's text shows on the same
                // screen, so an earlier dialog's OK is not tapped instead.
                app.Click(v => v is Button b && b.Text == "OK" && app.Texts().Contains("Happy hour from 5 pm"));
                // The push report reaches the server's client record in the background, so the
                // test polls for it instead of asserting at once.
                WaitUntil(() => AppHarness.Server.Store.Clients.Values.Any(c => c.PushReports.Contains("Happy hour from 5 pm")));
            }
        }

        [Fact]
        public void AFirstStartWithoutNetworkTellsSoAndItsRestartStartsTheAppOnceTheNetworkIsBack()
        {
            // Set before the harness is built, so the very first start already finds no network.
            Device.SetNetwork(false);
            try
            {
                using (var app = new AppHarness())
                {
                    app.Click(v => v is Button b && b.Text == "OK" && app.Texts().Contains("No internet connection. Check your connection and try again."));
                    app.WaitForView(v => v is Button b && b.Text == "Restart");
                    Device.SetNetwork(true);
                    app.Click("Restart");
                    // With the network back, Restart runs the start from the beginning, and the
                    // server's welcome dialog and then the city button show that it got through.
                    app.Click(v => v is Button b && b.Text == "OK" && app.Texts().Contains("Welcome to Demo Diner! 50 points are on your card."));
                    app.WaitForView(v => AppHarness.IdName(v) == "city_button");
                }
            }
            finally
            {
                Device.SetNetwork(true);
            }
        }

        [Fact]
        public void TheAppsAnalyticsTrackersReceiveTheCoresEvents()
        {
            // Both event lists are static and outlive a test, so they are emptied first and only
            // this start's events are counted.
            Com.Adjust.Sdk.Adjust.Events.Clear();
            Microsoft.AppCenter.Analytics.Analytics.Events.Clear();
            using (AppHarness.StartToMainScreen())
            {
                // The app's open through Adjust's tokens, the registered guest through App Center.
                WaitUntil(() => Com.Adjust.Sdk.Adjust.Events.Contains("app_open"));
                WaitUntil(() => Microsoft.AppCenter.Analytics.Analytics.Events.Contains("custom properties PartnerId=1748"));
            }
        }

        /// <summary>
        /// Opens Settings from the main screen's menu and waits for the city entry, whose label
        /// every caller expects to name Northtown.
        /// </summary>
        private static void OpenSettings(AppHarness app)
        {
            app.Click("view_menu_button");
            app.Click("Settings");
            app.WaitForView(v => v is TextView t && t.Text == "City (Northtown)");
        }

        /// <summary>
        /// Unlike AppHarness.WaitUntil, this checks the condition before running the UI loop, and
        /// it fails the test after 30 seconds instead of returning false. Each round runs the
        /// pending UI work and sleeps 20 ms.
        /// </summary>
        private static void WaitUntil(Func<bool> condition)
        {
            var stopwatch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(stopwatch.Elapsed.TotalSeconds < 30, "timed out");
                Device.RunPending();
                Thread.Sleep(20);
            }
        }
    }
}
