using System.Linq;
using Android.Host;
using Android.Views;
using Android.Widget;
using SyveTor.Tests.Support;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// The main screen as the app builds it, against the server stand-in: the sections through
    /// the main screen's adapter and containers, a child section's screen, and the side menu of
    /// the core's sidebar items, each running its action.
    /// </summary>
    [Collection("Engine")]
    public class MainScreenAppTests
    {
        [Fact]
        public void SectionsShowInTheirStylesAndAChildSectionOpensItsScreen()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                // A slider's present in the special card style with its picture from the server.
                var picture = (ImageView) app.WaitForView(v => v is ImageView i && i.Source != null && i.Source.Contains("cards/coffee.png"));
                Assert.Equal("contentText", AppHarness.IdName(((ViewGroup) picture.Parent).GetChildAt(1)));
                Assert.Contains("Our menu", app.Texts());

                app.Click("Desserts");
                app.WaitForView(v => v is TextView t && t.Text == "Apple pie");
                Assert.DoesNotContain("Our menu", app.Texts());

                app.Back();
                app.WaitForView(v => AppHarness.IdName(v) == "main_screen_list");
            }
        }

        [Fact]
        public void SideMenuListsTheCoresItemsAndTheUserIdItemShowsTheCopiedPopup()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                Device.Toasts.Clear();
                app.Click("view_menu_button");
                var items = AppHarness.Visible(AppHarness.Screen()).Where(v => AppHarness.IdName(v) == "item_text").Select(v => ((Android.Widget.TextView) v).Text).ToList();
                Assert.Equal(new[] { "About us", "Invite a friend", "My recent orders", "Split the bill", "Settings", "Tech support" }, items.Take(6));
                Assert.StartsWith("User ID: ", items.Last());

                app.Click(items.Last());
                app.WaitForView(v => AppHarness.IdName(v) == "main_screen_list");
                Device.RunUntilIdle(200, 5000);
                Assert.Contains("Your user ID is copied", Device.Toasts);
            }
        }
    }
}
