using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Host;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Core.Sync;
using SyveTor.Loyalty;
using SyveTor.Tests.Support;
using TorriDor.Droid;
using TorriDor.Droid.Loyalty;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// The loyalty card screen as a guest uses it, through the app's views against the server
    /// stand-in.
    /// </summary>
    [Collection("Engine")]
    public class LoyaltyAppTests
    {
        [Fact]
        public void APresentGotForPointsShowsItsCodeAndTheBalanceTheServerKeeps()
        {
            // SetPointsAmount's [MultiClickProtect] is kept per method for the process: the start's
            // sync must not come within 1.5 s of the points a test before set.
            Thread.Sleep(1600);
            using (var app = AppHarness.StartToMainScreen())
            {
                // Too few points (120 of 50): the present screen says so and nothing is taken.
                app.Click("Slice of cake");
                app.Click("Continue");
                app.Click("navigation_button");
                app.WaitForView(v => v is TextView t && t.Text == "You need 120 points to get this present.");
                app.Click(v => v is Button b && b.Text == "OK");
                var client = AppHarness.Server.Store.Clients[Engine.Instance.Credentials.ClientId];
                Assert.Equal(50, client.Points);
                Assert.Empty(LoyaltyModule.Instance.Model.Pendings);
                app.Back();

                // LoyaltyModule.SetPointsAmount is [MultiClickProtect]: a points change within 1.5 s of
                // the start's sync would be dropped, and so would a second redeem tap within a
                // second: the guest taps after that.
                Thread.Sleep(1600);
                app.Click("Free coffee");
                // The present screen's hints: how to get it (the points pay for it), the points.
                app.Click("Continue");
                app.Click("Continue");
                app.Click("navigation_button");
                app.Click("Continue");
                app.WaitForView(v => AppHarness.IdName(v) == "qr_code_container");
                Assert.Contains("Show this code at the till", app.Texts());
                Assert.Equal("20", PointsShown());

                // The redeem request's sync: the server took the price from the guest's balance.
                var stopwatch = Stopwatch.StartNew();
                while (client.Points != 20 && stopwatch.Elapsed.TotalSeconds < 30)
                {
                    Device.RunPending();
                    Thread.Sleep(20);
                }
                Assert.Equal(20, client.Points);
                Assert.Equal(20, LoyaltyModule.Instance.GetPointsAmount());

                // Done, and the guest confirms the code was scanned: back to the main screen.
                app.Click("navigation_button");
                app.Click(v => v is Button b && b.Text == "Yes, close it");
                app.WaitForView(v => AppHarness.IdName(v) == "main_screen_list");
            }
        }

        [Fact]
        public void AnOfferOpensItsScreenAndBackReturns()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                app.Click("Soup of the day");
                app.WaitForView(v => AppHarness.IdName(v) == "card_details");
                Assert.IsType<CardActivity>(Device.TopActivity);
                Assert.Contains("Soup of the day", app.Texts());
                Assert.Contains("Ask the staff for today's soup.", app.Texts());

                app.Back();
                app.WaitForView(v => AppHarness.IdName(v) == "main_screen_list");
            }
        }

        [Fact]
        public void TheCartsToolbarShowsThePointsAndTheirChange()
        {
            Thread.Sleep(1600);
            using (var app = AppHarness.StartToMainScreen())
            {
                OrderingAppTests.AddPancakesToTheCart(app);
                app.WaitForView(v => AppHarness.IdName(v) == "cartListView");
                Assert.Equal("50", PointsShown());

                // Points the server gives come with the next sync, the cart on top (SetPointsAmount's guard).
                Thread.Sleep(1600);
                AppHarness.Server.Store.Clients[Engine.Instance.Credentials.ClientId].Points = 80;
                Task.Run(() => Engine.Instance.SyncAsync(SyncType.Full));
                Assert.True(app.WaitUntil(() => PointsShown() == "80"));
            }
        }

        [Fact]
        public void TheTierCardShowsTheLevelAndPointsAcrossALevelBringTheLevelUpMessage()
        {
            Thread.Sleep(1600);
            using (var app = AppHarness.StartToMainScreen())
            {
                app.WaitForView(v => v is TextView t && t.Text == "Your level: Regular");
                Assert.Contains("100 more points to Friend of the house.", app.Texts());

                // Points earned at the till come with the next sync (SetPointsAmount's guard).
                Thread.Sleep(1600);
                var client = AppHarness.Server.Store.Clients[Engine.Instance.Credentials.ClientId];
                client.Points = client.Earned = 120;
                Task.Run(() => Engine.Instance.SyncAsync(SyncType.Full));

                // The new level shows; the card opens the levels' description, where the message waits.
                app.Click("Your level: Friend of the house");
                // The message can cover the description as soon as it opens: the description is looked
                // for under it.
                Assert.True(app.WaitUntil(() => AppHarness.Visible(Device.ContentOf(Device.TopActivity)).Any(v => v is TextView t && t.Text == "How our levels work")));
                app.WaitForView(v => v is TextView t && t.Text == "You have reached a new level!");
                app.Click("OK");
                app.WaitForView(v => v is TextView t && t.Text == "Friends of the house: a dessert on us");
            }
        }

        [Fact]
        public void TheTierCardOfVersionTwoOpensTheCouponOfTheGuestsTier()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                // The seed offers the version 2 card in Southville.
                app.Click("view_menu_button");
                app.Click("Settings");
                app.Click("City (Northtown)");
                app.Click("Southville");
                app.Click("Your tier's treat");
                app.WaitForView(v => AppHarness.IdName(v) == "card_title" && ((TextView) v).Text == "Regulars: a cookie with your coffee");
            }
        }

        /// <summary>
        /// The points the top screen's toolbar shows.
        /// </summary>
        private static string PointsShown()
        {
            var item = Device.OptionsMenuOf(Device.TopActivity).FindItem(Resource.Id.action_points);
            return item.ActionView.FindViewById<TextView>(Resource.Id.points_count).Text;
        }
    }
}
