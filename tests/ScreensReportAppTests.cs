using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Host;
using Android.Widget;
using SyveTor.Core;
using SyveTor.Messages;
using SyveTor.Tests.Support;
using TorriDor.Droid.Screens;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// What the core does when a screen reports itself (BackendController.OnShownScreen): the
    /// present's and the bonus card's hints, a link's coupon, the updated-terms notice holding the
    /// queued messages until the guest accepts, and the points a sync brings in the points dialog.
    /// </summary>
    [Collection("Engine")]
    public class ScreensReportAppTests
    {
        [Fact]
        public void APresentAndTheBonusCardShowTheirHintsAndTheNextSyncsPointsPopUp()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                app.Click("Free coffee");
                app.WaitForView(v => v is TextView t && t.Text == "Tap Redeem and show the code at the till.");
                app.Click("Continue");
                app.WaitForView(v => v is TextView t && t.Text == "The present's price is taken from your points when you redeem it.");
                app.Click("Continue");
                app.WaitForView(v => AppHarness.IdName(v) == "card_details");
                app.Back();

                // A purchase of 50 (the sum pad takes one key at a time).
                app.Click("Your bonus card");
                app.Type("code_input", "5");
                app.Type("code_input", "5 EUR0");
                app.Click("next_button");
                app.WaitForView(v => v is TextView t && t.Text == "The cashier scans this code and your points are added.");
                app.Click("Continue");
                app.Click("Done");

                // A push makes the app sync: the purchase's points come back as a points message.
                Device.Application.SendBroadcast(new Intent("com.google.android.c2dm.intent.RECEIVE").PutExtra("message", "Thank you"));
                app.WaitForView(v => AppHarness.IdName(v) == "lpCollectedPoints" && ((TextView) v).Text == "+5 ");
                Assert.Contains("You got 5 points for your purchase.", app.Texts());
                app.Click("animation_view");
                Assert.DoesNotContain("+5 ", app.Texts());
            }
        }

        [Fact]
        public void ALandingLinkOpensItsCouponAfterTheStartAndACouponLinkOpensItsOwnFromTheMainScreen()
        {
            using (var app = AppHarness.StartToMainScreen(AppHarness.Server.Url + "/landings/soup-of-the-day"))
            {
                app.WaitForView(v => v is TextView t && t.Text == "Ask the staff for today's soup.");
                app.Back();
                app.WaitForView(v => AppHarness.IdName(v) == "main_screen_list");

                var link = Android.Net.Uri.Parse(AppHarness.Server.Url + "/landings/about?couponId=1000");
                Activities.Start(Device.Application, new Intent(Intent.ActionView, link, Device.Application, typeof(RootActivity)), -1, null);
                app.WaitForView(v => v is TextView t && t.Text == "Any breakfast with coffee, 20% off before 11:00.");

                // A link to a coupon the guest does not have: the core says so.
                app.Back();
                link = Android.Net.Uri.Parse(AppHarness.Server.Url + "/landings/about?couponId=9999");
                Activities.Start(Device.Application, new Intent(Intent.ActionView, link, Device.Application, typeof(RootActivity)), -1, null);
                app.WaitForView(v => v is TextView t && t.Text == "This offer is not available to you.");
            }
        }

        [Fact]
        public void NewTermsShowTheNoticeOnTheMainScreenAndHoldMessagesUntilAccepted()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                var version = AppHarness.Server.Store.PublishLegal("termsOfUse");
                app.Click("Soup of the day");
                app.WaitForView(v => AppHarness.IdName(v) == "card_details");
                app.Back();
                app.WaitForView(v => v is TextView t && t.Text == "We have updated our terms of use");
                app.Click("Read");
                app.WaitForView(v => AppHarness.IdName(v) == "agree");

                // The server's message comes with a sync, and waits while the terms are not accepted.
                var client = AppHarness.Server.Store.Clients[Engine.Instance.Credentials.ClientId];
                client.Messages.Add(new XElement("message", new XAttribute("type", "text-plain"), "The terrace opens at noon."));
                Device.Application.SendBroadcast(new Intent("com.google.android.c2dm.intent.RECEIVE").PutExtra("message", "Thank you"));
                app.Click(v => v is Button b && b.Text == "OK");
                Assert.True(app.WaitUntil(() => MessagesModule.Instance.Messages.Any(m => m.Text == "The terrace opens at noon.")));
                Assert.DoesNotContain("The terrace opens at noon.", app.Texts());

                app.Click("agree");
                app.WaitForView(v => v is TextView t && t.Text == "The terrace opens at noon.");
                Assert.Equal(version, client.Accepted["termsOfUse"]);
            }
        }
    }
}
