using System.Linq;
using Android.Host;
using SyveTor.Tests.Support;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// The main screen as the app builds it, against the server stand-in: the side menu of the
    /// core's sidebar items, each running its action.
    /// </summary>
    [Collection("Engine")]
    public class MainScreenAppTests
    {
        [Fact]
        public void SideMenuListsTheCoresItemsAndTheUserIdItemShowsTheCopiedPopup()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                Device.Toasts.Clear();
                app.Click("view_menu_button");
                var items = AppHarness.Visible(AppHarness.Screen()).Where(v => AppHarness.IdName(v) == "item_text").Select(v => ((Android.Widget.TextView) v).Text).ToList();
                Assert.Equal(new[] { "About us", "Invite a friend", "Split the bill", "Settings", "Tech support" }, items.Take(5));
                Assert.StartsWith("User ID: ", items.Last());

                app.Click(items.Last());
                app.WaitForView(v => AppHarness.IdName(v) == "main_screen_list");
                Device.RunUntilIdle(200, 5000);
                Assert.Contains("Your user ID is copied", Device.Toasts);
            }
        }
    }
}
