/*
 * Drives the app from the main screen by tapping views by their visible text or view id. Each test
 * waits for the views it expects, then checks the texts shown or the intent the host device was
 * last asked to start. Every test starts its own app through AppHarness.StartToMainScreen and
 * disposes it at the end, so no screen carries over between tests. Tests in the Engine collection
 * share its singletons, and xUnit runs them one at a time.
 */
using System.Linq;
using Android.Host;
using Android.Webkit;
using Android.Widget;
using SyveTor.Tests.Support;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// About us, the outlets on the map, the open-url cards' web view and tech support, from the
    /// main screen and its side menu against the server stand-in.
    /// </summary>
    [Collection("Engine")]
    public class InfoAndWebAppTests
    {
        [Fact]
        public void AboutUsShowsThePartnersInfoAndItsPhoneDials()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                app.Click("view_menu_button");
                app.Click("About us");
                // The title text is waited for before the texts are read, since the screen fills
                // after the tap and an earlier read could miss the partner's info.
                app.WaitForView(v => AppHarness.IdName(v) == "title_text" && ((TextView) v).Text == "Demo Diner");
                var texts = app.Texts();
                Assert.Contains("Demo Diner is a small neighbourhood restaurant.", texts);
                Assert.Contains("Demo Diner Central\n1 Main Square", texts);
                Assert.Contains("Demo Diner Riverside\n5 River Road", texts);

                app.Click("+99 123 4567");
                // The number is shown with spaces but dialled without them: "+99 123 4567" becomes
                // the data tel:+991234567.
                Assert.Equal("tel:+991234567", Device.StartedIntents.Last().Data.ToString());
            }
        }

        [Fact]
        public void TheOutletsCardShowsTheOutletsOnTheMapAndATapOpensTheMapsApp()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                app.Click("Find us");
                app.WaitForView(v => v is TextView t && t.Text == "Demo Diner Central");
                app.Click("Demo Diner Riverside");
                // Only the start of the geo URI is checked: it must begin with the tapped outlet's
                // coordinates, and anything after them is left free.
                Assert.StartsWith("geo:50.01,8.02", Device.StartedIntents.Last().Data.ToString());
            }
        }

        [Fact]
        public void AnOpenUrlCardShowsItsPageInTheWebViewWhoseLinksAndFormWork()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                app.Click("Our menu online");
                // The web view is found by its page title, so the wait also covers the page having
                // loaded.
                var web = (WebView) app.WaitForView(v => v is WebView w && w.Title == "Demo Diner menu");
                Assert.EndsWith("/pages/menu", web.Url);

                app.Click("Review Demo Diner");
                ((EditText) app.WaitForView(v => v is EditText e && e.Hint == "review")).Text = "Great soup";
                app.Click("Post review");
                // The form's post shows when the page echoes the sent field back as "review: Great
                // soup".
                app.WaitForView(v => v is WebView w && w.Html.Contains("review: Great soup"));
            }
        }

        [Fact]
        public void TheReviewCardOpensItsPageAndAPostedReviewGivesItsSuccessMessage()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                app.Click("Review us");
                app.WaitForView(v => v is WebView w && w.Title == "Review Demo Diner");
                ((EditText) app.WaitForView(v => v is EditText e && e.Hint == "review")).Text = "Lovely pancakes";
                app.Click("Post review");
                app.WaitForView(v => v is TextView t && t.Text == "Thank you for your review!");
            }
        }

        [Fact]
        public void ACardWithAPersonalTokenOpensItsPageWithTheToken()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                app.Click("Your account online");
                var web = (WebView) app.WaitForView(v => v is WebView w && w.Title == "Your Demo Diner account");
                // The token must be exactly 32 lowercase hex characters and close the URL, right
                // after the account page's query.
                Assert.Matches("/pages/account\\?token=[0-9a-f]{32}$", web.Url);
            }
        }

        [Fact]
        public void TechSupportShowsTheSupportScreen()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                app.Click("view_menu_button");
                app.Click("Tech support");
                var id = (TextView) app.WaitForView(v => AppHarness.IdName(v) == "support_user_id");
                Assert.EndsWith(" " + SyveTor.Core.LpBackend.Instance.PublicId, id.Text);
            }
        }
    }
}
