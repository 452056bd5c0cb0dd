using System.Threading;
using Android.Host;
using Android.Widget;
using SyveTor.Backend;
using SyveTor.Core;
using SyveTor.Tests.Support;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// The sign-in services' stand-ins signing in their test account: Facebook from the
    /// authorization screen, VK from the follow-group card, whose like then brings the server's points.
    /// </summary>
    [Collection("Engine")]
    public class SignInAppTests
    {
        [Fact]
        public void SigningInWithFacebookGoesOnToTheBioScreen()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                app.Click("view_menu_button");
                app.Click("View profile");
                app.Click("Sign in with Facebook");

                // The core's profile download fails here; a new guest has required questions left.
                app.WaitForView(v => AppHarness.IdName(v) == "profile_save_button");
                Assert.True(BackendModule.Instance.PersistenceFields.AuthorizationWasDone);
            }
        }

        [Fact]
        public void TheFollowGroupCardAfterTheGroupsPageAddsTheLikeAndTheServersPoints()
        {
            Thread.Sleep(1600);
            using (var app = AppHarness.StartToMainScreen())
            {
                // A guest not signed in to VK is asked to; VK's sign-in signs the guest in, and the
                // core asks for the name VK does not give.
                app.Click("Follow our group");
                app.Type(v => v is EditText e && e.Hint == "Name", "Test Guest");
                Assert.Contains("Sign in with VK first", Device.Toasts);
                app.Click("profile_save_button");

                app.Click("Follow our group");
                app.WaitForView(v => v is TextView t && t.Text == "Thank you for following us!");
                Assert.Equal(65, AppHarness.Server.Store.Clients[Engine.Instance.Credentials.ClientId].Points);
            }
        }
    }
}
