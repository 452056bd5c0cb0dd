/*
 * Drives the app's real screens through AppHarness, starting from the main screen. Each test
 * clicks labelled views and types into named inputs, then checks what the harness's server store
 * kept, or which intents and toasts the device recorded. Every test owns its harness in a using
 * block, so the app is torn down even when an assertion fails. Server writes and started intents
 * land asynchronously, so those checks go through Eventually, which pumps the device between
 * polls. The Engine collection stops xUnit from running these tests in parallel with others that
 * share Engine.Instance.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.Content;
using Android.Host;
using SyveTor.Core;
using SyveTor.Tests.Support;
using TorriDor.Droid.Modules.GiftCertificates;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// The app's own dialogs for the core's messages, feedback, likes, donation and gift
    /// certificates, reached from the main screen's cards as a guest does.
    /// </summary>
    [Collection("Engine")]
    public class MessagesAppTests
    {
        [Fact]
        public void FeedbackNeedsStarsAndALowRatingsCommentThenAHighRatingIsStoredAndAsksToRateTheApp()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                app.Click("Leave feedback");
                // Pressing Rate before any star is chosen must bring up the stars prompt rather
                // than send anything.
                app.Click("Rate");
                app.WaitForView(v => v is Android.Widget.TextView t && t.Text == "Please choose the stars.");
                // Two stars is a low rating, so pressing Rate again asks for a comment instead of
                // storing the feedback.
                app.Click("★★");
                app.Click("Rate");
                app.WaitForView(v => v is Android.Widget.TextView t && t.Text == "Please tell us what went wrong.");

                app.Click("★★★★★");
                app.Type("feedback_text_input", "Lovely pancakes");
                app.Click("Rate");
                // The feedback store is keyed by the public id that the registration done by
                // StartToMainScreen produced.
                var publicId = Engine.Instance.Credentials.PublicId;
                // A guest may have several feedback entries, so Any looks for the five-star one
                // with the typed comment rather than expecting a single entry.
                Eventually(() => AppHarness.Server.Store.Feedback.TryGetValue(publicId, out var kept) && kept.Any(f => f.Grade == 5 && f.Comment == "Lovely pancakes"));

                // After a high rating, the rate-the-app step is checked only through the intent it
                // starts, not through a screen.
                app.Click("Rate the app");
                Eventually(() => Device.StartedIntents.Any(i => i.Data?.ToString() == "https://example.com/apps/demo-diner"));
            }
        }

        [Fact]
        public void DonationCardShowsItsPurposesAndSumAndANewCardAddedAtTheGatePaysTheChosenOne()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                app.Click("Support the food bank");
                app.WaitForView(v => v is Android.Widget.TextView t && t.Text.Contains("Suggested sum:"));
                Assert.Contains("Meals for families", app.Texts());
                app.Click("Winter soup kitchen");
                app.Click("Next");

                // The card is added on the gate's page, then the donation is paid on its next page.
                app.Click("New bank card");
                // The same pan search serves both pages: it matches only the input on the page
                // whose texts contain the button about to be pressed, so the gate page is filled
                // first and the payment page second.
                foreach (var button in new[] { "Add a card", "Pay 5.00" })
                {
                    app.Type(v => v is Android.Widget.EditText e && e.Hint == "pan" && app.Texts().Contains(button), "4111111111111111");
                    app.Click(button);
                }

                // The pair kept for this guest must include (2, 5m), where 5m is the sum shown on
                // the Pay 5.00 button.
                Eventually(() => AppHarness.Server.Store.Donations.TryGetValue(Engine.Instance.Credentials.PublicId, out var paid) && paid.Contains((2, 5m)));
            }
        }

        [Fact]
        public void GiftCertificateScreenRefusesAnUnknownNumberAndListsAnAcceptedOne()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                // The gift certificate list is opened straight from the top activity, because no
                // main-screen card is clicked for it here.
                Activities.Start(Device.TopActivity, new Intent(Device.TopActivity, typeof(GiftCertificatesListProfileActivity)), -1, null);
                app.WaitForView(v => v is Android.Widget.TextView t && t.Text == "No gift cards yet");
                app.Click("Add new");
                app.Type("code_input", "111122223333");
                app.Click("Continue");
                // A refused number is reported by a toast, and the screen stays open for another
                // try.
                Eventually(() => Device.Toasts.Contains("This gift certificate is not valid."));

                app.Type("code_input", "123456789012");
                app.Click("Continue");
                // An accepted number is listed by its last four digits, for example 123456789012
                // shows as •••• 9012.
                app.WaitForView(v => v is Android.Widget.TextView t && t.Text == "Gift card •••• 9012");
                // The server keeps the number grouped in fours, for example 1234-5678-9012.
                Assert.Contains("1234-5678-9012", AppHarness.Server.Store.GiftCertificates[Engine.Instance.Credentials.PublicId]);
            }
        }

        /// <summary>
        /// Polls the condition, running pending device work and sleeping 20 ms between tries, and
        /// fails the test after 30 seconds. The condition is checked before the timeout, so a
        /// condition that is already true returns at once.
        /// </summary>
        private static void Eventually(Func<bool> condition)
        {
            var stopwatch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(stopwatch.Elapsed.TotalSeconds < 30, "The app never came to the state looked for.");
                Device.RunPending();
                Thread.Sleep(20);
            }
        }
    }
}
