using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.Host;
using Android.Widget;
using SyveTor.Backend;
using SyveTor.Core;
using SyveTor.Tests.Support;
using SyveTor.User;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// Sign-in, the profile and the questionnaire, reached from the side menu's "View profile" as a
    /// new guest taps them.
    /// </summary>
    [Collection("Engine")]
    public class ProfileAppTests
    {
        private static void OpenProfile(AppHarness app)
        {
            app.Click("view_menu_button");
            app.Click("View profile");
        }

        /// <summary>
        /// Types into the text field under the field title given.
        /// </summary>
        private static void TypeIn(AppHarness app, string title, string text)
        {
            // Waits until the title is shown, because the screen may still be building when this
            // is called.
            var label = app.WaitForView(v => AppHarness.IdName(v) == "field_title" && ((TextView) v).Text == title);
            // The text field is taken as the first visible EditText under the title's parent, so
            // this relies on each title sharing a container with its own input.
            var field = (EditText) AppHarness.Visible((Android.Views.View) label.Parent).First(v => v is EditText);
            field.RequestFocus();
            field.Text = text;
        }

        /// <summary>
        /// Runs the UI loop until the server holds the answer (or 20 s have passed).
        /// </summary>
        private static void WaitForSavedAnswer(int questionId, string answer)
        {
            var stopwatch = Stopwatch.StartNew();
            // The loop stops quietly after 20 s without failing; callers follow it with an
            // assertion, which is where a timeout shows up.
            while (SavedAnswer(questionId) != answer && stopwatch.Elapsed.TotalSeconds < 20)
            {
                // Queued UI work has to run for the app's sync to make progress while this thread
                // waits.
                Device.RunPending();
                Thread.Sleep(50);
            }
        }

        private static string SavedAnswer(int questionId)
        {
            // Single throws unless exactly one client in the store has the signed-in guest's
            // public id.
            var client = AppHarness.Server.Store.Clients.Values.Single(c => c.PublicId == Engine.Instance.Credentials.PublicId);
            // Reads the answer element of the first entered-answer whose question-id matches. Any
            // missing piece (no personal info, no such answer, no answer element) gives null
            // rather than throwing. In these tests, id 1 holds the name, 2 the e-mail and 5 the
            // questionnaire choice.
            return client.PersonalInfo?.Elements("entered-answer").FirstOrDefault(e => (string) e.Attribute("question-id") == questionId.ToString())?.Element("answer")?.Value;
        }

        /// <summary>
        /// The bio screen a new guest gets from the e-mail way, answered with a name and e-mail.
        /// </summary>
        private static void SignIn(AppHarness app, string name, string email)
        {
            OpenProfile(app);
            app.Click("Sign in with e-mail");
            TypeIn(app, "Name", name);
            TypeIn(app, "E-mail", email);
            app.Click("profile_save_button");
            app.WaitForView(v => AppHarness.IdName(v) == "main_screen_list");
            // The start the bio screen goes on with syncs and shows the main screen again: wait
            // until it has come to rest.
            WaitForSavedAnswer(1, name);
            // After the name reaches the server, the app still has its follow-up start to finish;
            // this pause and the idle run let it settle before the caller taps again.
            Thread.Sleep(500);
            Device.RunUntilIdle(500, 10000);
        }

        [Fact]
        public void ANewGuestGetsThePartnersSignInWaysFacebookIsCancelledAndAWrongPhoneIsRefused()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                OpenProfile(app);
                app.WaitForView(v => v is TextView t && t.Text == "Sign in");
                // The first text (the "Sign in" heading awaited above) is skipped, so exactly the
                // three ways are compared, in this order.
                Assert.Equal(new[] { "Sign in with e-mail", "Sign in with phone", "Sign in with Facebook" }, app.Texts().Skip(1));
                // The screen reports itself: the core's existing-account popup.
                Assert.True(app.WaitUntil(() => Device.Toasts.Contains("Sign in")));

                // Facebook's sign-in cancelled (stubs/Device's cancel): the ways stay.
                Device.CancelSignIn = true;
                app.Click("Sign in with Facebook");
                app.WaitForView(v => v is TextView t && t.Text == "Sign in with phone");
                // A cancelled Facebook sign-in must leave the backend unauthorised.
                Assert.False(BackendModule.Instance.PersistenceFields.AuthorizationWasDone);

                app.Click("Sign in with phone");
                // "12" is too short to be a phone number, so the app answers with the generic
                // input-check message.
                app.Type("phone_number", "12");
                app.Click("next_button");
                app.WaitForView(v => v is TextView t && t.Text == "Please check what you entered.");
                app.Click(v => v is Button b && b.Text == "OK");
            }
        }

        [Fact]
        public void TheRestoreAccountCardSendsTheEmailAndTellsThatNoAccountHasIt()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                app.Click("Restore my account");
                app.Type("user_email_input", "old@example.com");
                app.Click("next_button");
                app.WaitForView(v => v is TextView t && t.Text == "No account has this e-mail address.");
                // The typed e-mail is stored on the server as answer 2 even though no account has
                // it.
                Assert.Equal("old@example.com", SavedAnswer(2));
                app.Click(v => v is Button b && b.Text == "OK");
                app.Back();
                // After OK and Back, no dialog may remain open.
                Assert.Empty(Device.Dialogs);
            }
        }

        [Fact]
        public void TheSavedNameReachesTheServerAndAWrongEmailIsRefusedWithoutSending()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                SignIn(app, "Anna", "anna@example.com");
                Assert.Equal("Anna", SavedAnswer(1));

                OpenProfile(app);
                app.WaitForView(v => AppHarness.IdName(v) == "user_profile_title" && ((TextView) v).Text == "Anna");
                // "anna@" has no domain, so the e-mail field is refused.
                TypeIn(app, "E-mail", "anna@");
                app.Click("profile_save_button");
                var email = (EditText) app.WaitForView(v => v is EditText e && e.Error != null);
                Assert.Equal("This is not an e-mail address.", email.Error);
                // The server still holds the earlier e-mail, which shows the refused value was
                // never sent.
                Assert.Equal("anna@example.com", SavedAnswer(2));

                TypeIn(app, "E-mail", "anna.lee@example.com");
                TypeIn(app, "Name", "Anna Lee");
                app.Click("profile_save_button");
                app.WaitForView(v => AppHarness.IdName(v) == "main_screen_list");
                // The name updates on the device at once; the server copy is awaited next.
                Assert.Equal("Anna Lee", UserModule.Instance.GetFirstUserName());
                WaitForSavedAnswer(1, "Anna Lee");
                Assert.Equal("Anna Lee", SavedAnswer(1));
                Assert.Equal("anna.lee@example.com", SavedAnswer(2));
            }
        }

        [Fact]
        public void TheProfileSavesTheQuestionnaireTakesAPhotoAndOpensTheGiftCards()
        {
            using (var app = AppHarness.StartToMainScreen())
            {
                SignIn(app, "Ben", "ben@example.com");
                OpenProfile(app);
                // The counter "0/1" becomes "1/1" once the single question is answered.
                app.Click("A few questions 0/1");
                app.Click("On the internet");
                app.Click("survey_submit");
                app.WaitForView(v => v is TextView t && t.Text == "A few questions 1/1");
                // The choice "On the internet" is saved on the server as the value "2".
                WaitForSavedAnswer(5, "2");
                Assert.Equal("2", SavedAnswer(5));

                // The photo comes from the gallery stand-in's picture file.
                app.Click("Upload photo");
                var picked = System.IO.Path.Combine(Device.DataFolder, "gallery.png");
                var stopwatch = Stopwatch.StartNew();
                string image = null;
                // Keeps polling until the app's UserImage.jpeg exists and is the same length as
                // the gallery file, or until 20 s pass. The null check comes first so FileInfo is
                // never built from a null path.
                while (stopwatch.Elapsed.TotalSeconds < 20 && (image == null || !System.IO.File.Exists(picked) || new System.IO.FileInfo(image).Length != new System.IO.FileInfo(picked).Length))
                {
                    Device.RunPending();
                    Thread.Sleep(50);
                    image = System.IO.Directory.GetFiles(Device.DataFolder, "*UserImage.jpeg", System.IO.SearchOption.AllDirectories).FirstOrDefault();
                }

                // Byte equality shows the picked picture was stored unchanged.
                Assert.Equal(System.IO.File.ReadAllBytes(picked), System.IO.File.ReadAllBytes(image));

                app.Click("Gift cards");
                // Both the title and the top activity's type are checked, so a "Gift cards" label
                // on another screen cannot satisfy the wait.
                app.WaitForView(v => v is TextView t && t.Text == "Gift cards" && Device.TopActivity is TorriDor.Droid.Modules.GiftCertificates.GiftCertificatesListProfileActivity);
            }
        }
    }
}
