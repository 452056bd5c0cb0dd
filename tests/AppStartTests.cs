using Android.Host;
using Android.Widget;
using SyveTor.Tests.Support;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// The app started as the Android host starts it (the real LpApplication, the launcher
    /// RootActivity and LpFrontend) against the server stand-in: the guest answers the welcome
    /// screens through their views, and the main screen shows the sections and cards the server
    /// sent.
    /// </summary>
    [Collection("Engine")]
    public class AppStartTests
    {
        [Fact]
        public void StartShowsWelcomeScreensThenTheServersContentOnTheMainScreen()
        {
            using (var app = new AppHarness())
            {
                // The server's welcome message, then the city, both legal documents and the promo
                // code, as the server's partner asks for them.
                app.Click(v => v is Button b && b.Text == "OK");
                app.Click(v => AppHarness.IdName(v) == "city_button" && ((TextView) v).Text == "Northtown");
                Assert.Equal("Terms of use", ((TextView) app.WaitForView(v => AppHarness.IdName(v) == "title_text")).Text);
                app.Click("agree");
                app.WaitForView(v => AppHarness.IdName(v) == "title_text" && ((TextView) v).Text == "Privacy policy");
                app.Click("agree");
                app.Click("skip_button");

                // The main screen reports itself: the seed's hint for the bonus card shows once.
                app.WaitForView(v => v is TextView t && t.Text == "Show your bonus card at the till to collect points.");
                app.DismissMainScreenHints();
                app.WaitForView(v => AppHarness.IdName(v) == "main_screen_list");
                Assert.Empty(Device.Dialogs);
                var texts = app.Texts();
                Assert.Contains("Today's offers", texts);
                Assert.Contains("Breakfast combo 20% off", texts);
                Assert.Contains("Until 11:00", texts);
                Assert.Contains("Soup of the day", texts);
                Assert.Contains("Presents for points", texts);
                Assert.Contains("Free coffee", texts);
                Assert.Contains("Contact us", texts);
                Assert.Contains("Book a table", texts);
                // Cards of the other city stay out.
                Assert.DoesNotContain("Riverside terrace is open", texts);

                // Back on the main screen leaves the app.
                app.Back();
                Assert.Null(Device.TopActivity);
            }
        }
    }
}
