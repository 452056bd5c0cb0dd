/*
 * Each test clears the host's list of started intents first, so the single intent it finds
 * afterwards is the one its tap produced. The call test expects a DIAL action, not a direct call,
 * and then expects Back to return to RootActivity. The invite test checks that the code on screen
 * equals the module's promo code. It also checks that the share text carries both that code and
 * the invite link.
 */
using Android.Content;
using Android.Host;
using Android.Widget;
using SyveTor.InviteFriend;
using SyveTor.Tests.Support;
using TorriDor.Droid.Screens;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// Make a call and invite a friend, from their cards on the main screen, as a guest taps them:
    /// what leaves the app is the dial or share intent the Android host is asked to start.
    /// </summary>
    [Collection("Engine")]
    public class MakeCallAndInviteAppTests
    {
        [Fact]
        public void AMakeCallCardListsItsNumbersAndATapDialsThatNumber()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                Device.StartedIntents.Clear();
                app.Click("Book a table");
                app.WaitForView(v => v is Button b && b.Text == "Call Riverside");
                app.Click("Call us");

                // Assert.Single fails if the tap started no intent or more than one, for example a
                // dial together with another screen.
                var dial = Assert.Single(Device.StartedIntents);
                Assert.Equal("android.intent.action.DIAL", dial.Action);
                Assert.Equal("tel:+991234567", dial.Data.ToString());

                app.Back();
                Assert.IsType<RootActivity>(Device.TopActivity);
            }
        }

        [Fact]
        public void TheInviteScreenShowsTheGuestsCodeAndBonusAndSharesTheCode()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                Device.StartedIntents.Clear();
                app.Click("Invite a friend");
                var code = ((TextView) app.WaitForView(v => AppHarness.IdName(v) == "code_digital_text_view")).Text;
                Assert.Equal(InviteFriendModule.Instance.InviteFriendPromoCode, code);
                Assert.StartsWith("DD", code);
                Assert.Contains("Your friend gets the same points +20", app.Texts());

                app.Click("Share with friends");
                var share = Assert.Single(Device.StartedIntents);
                Assert.Equal(Intent.ActionSend, share.Action);
                // The shared text must hold the code inside its sentence and end with the invite
                // link, so the link has to come last.
                Assert.Contains("enter my code " + code + " in the app", share.GetStringExtra(Intent.ExtraText));
                Assert.EndsWith("https://demo-diner.example/invite?from=app", share.GetStringExtra(Intent.ExtraText));
            }
        }
    }
}
