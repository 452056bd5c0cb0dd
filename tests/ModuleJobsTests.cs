/*
 * Exercises each feature module directly, without views. A test builds a TestApp, loads stored
 * state, registers and runs an initial sync, then calls module or controller methods. It checks
 * the module's model, the harness server's records, or the names of frontend calls in
 * RecordingFrontend.Calls. Background work a call starts is polled for with WaitFor, and a
 * restarted app flow is detected by counting requests for the city screen. Tests that need an
 * unregistered guest build a bare TestApp, and some swap in a private frontend to capture what a
 * controller asks it to show.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SyveTor.Backend;
using SyveTor.Backend.UI;
using SyveTor.Cities;
using SyveTor.Content;
using SyveTor.Core;
using SyveTor.Core.Sync;
using SyveTor.Geofencing;
using SyveTor.InviteFriend;
using SyveTor.Languages;
using SyveTor.Languages.Model;
using SyveTor.Legal;
using SyveTor.Legal.Model;
using SyveTor.Loyalty;
using SyveTor.Maps;
using SyveTor.Messages;
using SyveTor.Messages.Model;
using SyveTor.Messages.Model.ServerMessages;
using SyveTor.Partner;
using SyveTor.Partner.Utils;
using SyveTor.PromoCode;
using SyveTor.PushNotifications;
using SyveTor.Surveys.Fields;
using SyveTor.Surveys.Model;
using SyveTor.Tests.Support;
using SyveTor.Texts;
using SyveTor.TieredLoyalty;
using SyveTor.User;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// The feature modules' jobs for a registered, synced guest, driven through the module and
    /// controller methods a screen calls, against the server stand-in.
    /// </summary>
    [Collection("Engine")]
    public class ModuleJobsTests
    {
        /// <summary>
        /// Gives a guest with a server account and synced data; the caller disposes the returned
        /// app in its using block.
        /// </summary>
        private static TestApp StartRegistered()
        {
            // LoyaltyModule.SetPointsAmount is [MultiClickProtect]: see CoreJobsTests.
            Thread.Sleep(1600);
            var app = new TestApp();
            Engine.Instance.LoadAllAsync().GetAwaiter().GetResult(); // as the app's start does first
            Assert.True(Engine.Instance.RegisterAsync(null).GetAwaiter().GetResult().Accepted);
            // An initial sync, not a full one, brings the guest's starting data, such as the
            // welcome message that later tests look for.
            Assert.True(Engine.Instance.SyncAsync(SyncType.Initial).GetAwaiter().GetResult().Ok);
            return app;
        }

        /// <summary>
        /// Polls the condition every 50 ms for up to 20 s and returns its last value, so a caller's
        /// Assert.True fails after the timeout instead of hanging. The condition is evaluated once
        /// more after the loop, so one that is true at once is still evaluated twice.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            var stopwatch = Stopwatch.StartNew();
            while (!condition() && stopwatch.Elapsed.TotalSeconds < 20)
            {
                Thread.Sleep(50);
            }

            return condition();
        }

        /// <summary>
        /// Runs a step that restarts the app flow (Engine.ProceedApp, in the background) and waits
        /// until that flow has come to rest at the city question (this guest has chosen none).
        /// </summary>
        private static void WithTheRestartedFlow(Action step)
        {
            // Counts how often the cities frontend has been asked for the city screen so far. The
            // lock guards the shared call list, which background work may append to while it is
            // read.
            int Asked()
            {
                lock (RecordingFrontend.Calls)
                {
                    return RecordingFrontend.Calls.Count(c => c == nameof(ICitiesFrontend.ShowSelectCityScreen));
                }
            }

            // The count is taken before the step, so a city screen shown earlier in the test is
            // not mistaken for the restart's.
            var before = Asked();
            step();
            // Only a rise in the count is required, not a rise of exactly one; the wait ends at
            // the first new request or after WaitFor's 20 s.
            Assert.True(WaitFor(() => Asked() > before));
        }

        [Fact]
        public void LanguagesAreListedAndAChangeBringsTheTextsOfThatLanguage()
        {
            using (StartRegistered())
            {
                // Waits until English texts have arrived from the server, with a model version
                // above 0, so the later switch is seen as a change and not as the first load.
                Assert.True(WaitFor(() => I18N.CONTINUE == "Continue" && TextsModule.Instance.Model.Version > 0));
                var controller = LanguagesModule.Instance.Controller;
                controller.OnChangeLanguage(new SelectLanguageAction()).GetAwaiter().GetResult();

                // The languages come in the server's order; id 2, selected below, is the one whose
                // texts give "Weiter".
                Assert.Equal(new[] { "English", "Deutsch" }, LanguagesModule.Instance.Languages.Select(l => l.Name));
                Assert.Contains(nameof(ILanguagesFrontend.ShowSelectLanguageScreen), RecordingFrontend.Calls);

                // Selecting a language restarts the app flow in the background. The test waits for
                // that flow to settle at the city question, then polls for the new texts, which
                // can arrive later still.
                WithTheRestartedFlow(() => controller.OnSelectLanguage(2).GetAwaiter().GetResult());

                Assert.Equal(2, LanguagesModule.Instance.LastSelectedLanguageId);
                // The current value of I18N.CONTINUE is the assertion's message, so a failure
                // shows which text it held.
                Assert.True(WaitFor(() => I18N.CONTINUE == "Weiter"), I18N.CONTINUE);
            }
        }

        [Fact]
        public void LegalDocumentsAreAskedForUntilBothAreConfirmed()
        {
            using (StartRegistered())
            {
                var legal = LegalModule.Instance;
                // The fetch comes first, so the URL and confirmation state checked next are the
                // server's.
                Assert.True(legal.UpdateLegalInfo().GetAwaiter().GetResult());
                Assert.Equal("https://demo-diner.example/terms", legal.TermsOfUseUrl);
                Assert.True(legal.Controller.IsNeedToOpenEula());

                // Confirming the terms alone leaves the privacy policy still to ask for, so its
                // screen is due before the second confirmation.
                legal.Controller.OnAgreeWithEulaChecked(DocumentType.TermsOfUse).GetAwaiter().GetResult();
                Assert.True(legal.IsShouldShowPrivacyPolicyScreen());
                legal.Controller.OnAgreeWithEulaChecked(DocumentType.PrivacyPolicy).GetAwaiter().GetResult();

                // The server now holds both confirmations: a fresh fetch asks for nothing.
                Assert.True(legal.UpdateLegalInfo().GetAwaiter().GetResult());
                Assert.False(legal.Controller.IsNeedToOpenEula());
                Assert.False(legal.Controller.ShowIfUpdatedDocument());
            }
        }

        [Fact]
        public void AnInviteCodeGivesASecondGuestTheReferralBonus()
        {
            using (StartRegistered())
            {
                // Opening the invite screen fetches the guest's personal code; the code is read
                // from the module only after this call.
                Assert.True(InviteFriendModule.Instance.Controller.OnClickedAsync(null).GetAwaiter().GetResult());
                Assert.Contains(nameof(IInviteFriendFrontend.ShowInviteFriendScreen), RecordingFrontend.Calls);
                var code = InviteFriendModule.Instance.InviteFriendPromoCode;
                Assert.False(string.IsNullOrEmpty(code));

                // A second guest on a new device.
                Engine.Instance.DeleteAll();
                // DeleteAll clears the first guest's local state, so this registration makes a new
                // guest while the first stays on the server. The code survives the wipe because it
                // is held in a local variable.
                Assert.True(Engine.Instance.RegisterAsync(null).GetAwaiter().GetResult().Accepted);
                // Entering a referral code restarts the app flow, so the check waits for that
                // restart to reach the city question.
                WithTheRestartedFlow(() => Assert.True(PromoCodeModule.Instance.Controller.OnEnterReferralPromocode(code).GetAwaiter().GetResult()));

                Thread.Sleep(1600);
                Assert.True(Engine.Instance.SyncAsync(SyncType.Full).GetAwaiter().GetResult().Ok);
                // 70 is the starting 50 points plus a 20-point referral bonus.
                Assert.Equal(70, LoyaltyModule.Instance.GetPointsAmount());
            }
        }

        [Fact]
        public void ProfileAnswersAreSentToTheUserDataServer()
        {
            using (var app = StartRegistered())
            {
                var user = UserModule.Instance;
                // Pointing the user data server at the test app's own server makes the save send
                // the answers there.
                user.Model.UserDataServerAddress = app.ServerUrl;
                user.Model.Fields.Clear(); // in place of the seed's personal questions
                // The model's field is required and tagged as the name, so an answer to it becomes
                // UserModule.Name.
                user.Model.Fields.Add(new TextBoxField(TextBoxType.OneLine, 1, 1, true, "Your name", Meta.Name));
                // The answer goes on a second field object built the same way, like the answers a
                // screen hands back.
                var entered = new TextBoxField(TextBoxType.OneLine, 1, 1, true, "Your name", Meta.Name);
                entered.SetAnswer("Anna");

                Assert.True(user.SaveUserData(new List<IField> { entered }).GetAwaiter().GetResult());

                Assert.Equal("Anna", user.Name);
                Assert.False(user.Model.NeedToSendUserDataToPersonalInfoServer); // the server accepted them
                Assert.False(user.Model.HasUnsentPersonalInfo);
            }
        }

        [Fact]
        public void TheWelcomeMessageReachesTheMessagesFrontend()
        {
            using (StartRegistered())
            {
                // The welcome message came with StartRegistered's initial sync; only its opening
                // words are checked.
                Assert.Contains(MessagesModule.Instance.Messages, m => m is TextMessage && m.Text.StartsWith("Welcome to Demo Diner!"));
                Assert.Contains(nameof(IMessagesFrontend.TryShowMessage), RecordingFrontend.Calls);
            }
        }

        [Fact]
        public void TiersArriveWithTheCurrentOne()
        {
            using (StartRegistered())
            {
                // The partner update comes first, since after it version 2 of tiered loyalty must
                // be on; the full sync then brings the tiers.
                Assert.True(PartnerModule.Instance.UpdatePartnerAsync().GetAwaiter().GetResult().Ok);
                Assert.True(TieredLoyaltyModule.Instance.IsTieredLoyaltyV2Enabled);
                Assert.True(Engine.Instance.SyncAsync(SyncType.Full).GetAwaiter().GetResult().Ok);

                // The current tier may be set only after the sync returns, so it is polled for
                // rather than read at once.
                Assert.True(WaitFor(() => TieredLoyaltyModule.Instance.GetCurrentTier() != null));
                Assert.Equal("Regular", TieredLoyaltyModule.Instance.GetCurrentTier().Title);
                Assert.Equal(3, TieredLoyaltyModule.Instance.Model.TierV2Data.Tiers.Count);
                Assert.Equal(1, ContentModule.Instance.Model.CurrentTieredLoyaltyGrade); // the grade cards are unlocked for
            }
        }

        [Fact]
        public void GeofencesSyncAndATriggerPausesGeofencing()
        {
            using (StartRegistered())
            {
                var geofencing = GeofencingModule.Instance;
                Assert.True(geofencing.SyncGeofencesAsync().GetAwaiter().GetResult());
                Assert.Equal(150, geofencing.GeofenceZones.Single().Radius);
                Assert.True(geofencing.AreGeofencesEnabled());

                // Zone "1" is the synced zone's id. Triggering it is reported as true, and
                // geofencing is paused right after.
                Assert.True(geofencing.GeofenceTriggered("1").GetAwaiter().GetResult());
                Assert.False(geofencing.AreGeofencesEnabled());
            }
        }

        [Fact]
        public void AReceivedPushIsReportedAndLeavesTheQueue()
        {
            using (StartRegistered())
            {
                // True means the push was reported; after that the module's queue holds nothing.
                Assert.True(PushNotificationsModule.Instance.OnPushMessageArrived("Happy hour starts now").GetAwaiter().GetResult());
                Assert.Empty(PushNotificationsModule.Instance.Model.PushMessages);
            }
        }

        [Fact]
        public void PartnerOutletsLoadAndOpenOnTheMap()
        {
            using (StartRegistered())
            {
                Assert.True(PartnerModule.Instance.UpdatePartnerAsync(onlyOutlets: true).GetAwaiter().GetResult().Ok);
                // Outlets are compared by name, in the order the module keeps them visible.
                Assert.Equal(new[] { "Demo Diner Central", "Demo Diner Riverside" }, PartnerModule.Instance.VisibleOutlets.Select(o => o.Name));

                // Opening the map for the first outlet hands it to the maps frontend, whose call
                // is recorded by name.
                MapsModule.Instance.Controller.OpenMaps(PartnerModule.Instance.VisibleOutlets[0]);
                Assert.Contains(nameof(IMapsFrontend.OpenMaps), RecordingFrontend.Calls);
            }
        }

        [Fact]
        public void SyncedSectionsAndCardsMakeTheMainScreen()
        {
            using (StartRegistered())
            {
                var sections = BackendModule.Instance.GetMainScreenSections();
                // Section 104 is absent because it is a child of 103, sections[1], and is listed
                // under that section's ChildSections instead.
                Assert.Equal(new[] { 105, 103, 102, 101, 100, 106 }, sections.Select(s => s.Id)); // higher priority first

                Assert.True(sections[3].NeedToShowAllButton()); // a slider of three presents
                Assert.False(sections[2].NeedToShowAllButton()); // the contact cards fit the twenty shown
                Assert.Equal(new[] { 104 }, sections[1].ChildSections.Select(s => s.Id));
                var elements = BackendModule.Instance.Controller.GetMainScreenElements();
                // The section linked to the bottom is not one of the list's sections.
                Assert.Equal(5, elements.OfType<ParentSectionElement>().Count());
                // sections[4] is section 100, the offers that OffersOnTheMainScreen also reads:
                // 4201 first, 4200 last, and the 1000s between them in descending order.
                Assert.Equal(new[] { 4201, 1002, 1001, 1000, 4200 }, sections[4].GetCards().Select(c => c.Id));
            }
        }

        // Rules and error paths the jobs above rest on.

        [Fact]
        public void ALanguageTheServerRefusesKeepsTheSelection()
        {
            using (StartRegistered())
            {
                Assert.True(LanguagesModule.Instance.ChangeLanguage(2).GetAwaiter().GetResult());
                // An id the server refuses, 99, gives false and leaves the earlier choice, 2, in
                // place.
                Assert.False(LanguagesModule.Instance.ChangeLanguage(99).GetAwaiter().GetResult());

                Assert.Equal(2, LanguagesModule.Instance.LastSelectedLanguageId);
            }
        }

        [Fact]
        public void AfterALanguageChangeTheWholeContentComesAgainOnce()
        {
            using (StartRegistered())
            {
                // After a change to language 2 and one full sync, sections and offers come back
                // with the same ids in the same order, neither doubled nor lost.
                Assert.True(LanguagesModule.Instance.ChangeLanguage(2).GetAwaiter().GetResult());
                Assert.True(Engine.Instance.SyncAsync(SyncType.Full).GetAwaiter().GetResult().Ok);

                Assert.Equal(new[] { 105, 103, 102, 101, 100, 106 }, BackendModule.Instance.GetMainScreenSections().Select(s => s.Id));
                Assert.Equal(new[] { 4201, 1002, 1001, 1000, 4200 }, OffersOnTheMainScreen());
            }
        }

        [Fact]
        public void AConfirmationTheServerRefusesIsNotTakenAndIsOfferedAgain()
        {
            using (new TestApp()) // not registered: the server knows no such guest
            {
                // Stored state is loaded before the confirmation, as at the app's start.
                Engine.Instance.LoadAllAsync().GetAwaiter().GetResult();
                LegalModule.Instance.Controller.OnAgreeWithEulaChecked(DocumentType.TermsOfUse).GetAwaiter().GetResult();

                // The server refuses the confirmation, so it is not stored. The guest gets the
                // INET_REQUIRED_TO_CONTINUE message with TRY_AGAIN as its positive button.
                Assert.False(LegalModule.Instance.Model.IsTermsOfUseWasAccepted);
                Assert.Contains(MessagesModule.Instance.Messages, m => m.Text == I18N.INET_REQUIRED_TO_CONTINUE && m.PositiveButtonText == I18N.TRY_AGAIN);
            }
        }

        /// <summary>A legal frontend that keeps the confirmation it is asked to show.</summary>
        private sealed class ConfirmingLegalFrontend : ILegalFrontend
        {
            /// <summary>
            /// Set by CreateConfirmationMessage; the test runs the last of its actions.
            /// </summary>
            public EulaConfirmationMessage Confirmation;
            /// <summary>
            /// Set when the module asks the app to exit; the test polls it with WaitFor.
            /// </summary>
            public bool Exited;
            public void CreateConfirmationMessage(EulaConfirmationMessage message) => Confirmation = message;
            public void ExitApplication() => Exited = true;
            /// <summary>
            /// The remaining members do nothing, so the screens and indicators the controller asks
            /// for have no effect in these tests.
            /// </summary>
            public void ShowLegalDocumentScreen(EulaScreenAction action) { }
            public void ShowLegalDocumentWasUpdatedScreen(UpdateDocumentAction action) { }
            public void ShowEulaError(string errorText) { }
            public void ShowLoadingIndicator(string text, float backgroundAlpha = 1f) { }
            public void HideLoadingIndicator() { }
            public void MakeCall(string phone) { }
        }

        [Fact]
        public void DecliningAcceptedTermsIsToldToTheServerThenTheAppIsWipedAndExits()
        {
            using (StartRegistered())
            {
                var frontend = new ConfirmingLegalFrontend();
                // From here on the legal module's frontend calls reach the capturing frontend
                // above.
                LegalModule.Instance.SetController(new LegalController(frontend));
                LegalModule.Instance.UpdateLegalInfo().GetAwaiter().GetResult();
                LegalModule.Instance.Controller.OnAgreeWithEulaChecked(DocumentType.TermsOfUse).GetAwaiter().GetResult();
                // The credentials are kept before the wipe, so they can be put back afterwards to
                // ask the server about this guest.
                var guest = Engine.Instance.Credentials;

                // Declining a document produces a confirmation message whose actions are tuples;
                // Item2 of the last one is run below.
                LegalModule.Instance.Controller.DisagreeWithDocument(DocumentType.TermsOfUse);
                frontend.Confirmation.Actions.Last().Item2(); // "yes, delete my account"

                Assert.True(WaitFor(() => frontend.Exited));
                Assert.False(Engine.Instance.IsRegistered());
                // With the old credentials put back, a fresh fetch shows the server no longer
                // holds the terms as accepted, so the decline reached it before the wipe.
                Engine.Instance.Credentials = guest;
                LegalModule.Instance.UpdateLegalInfo().GetAwaiter().GetResult();
                Assert.False(LegalModule.Instance.Model.IsTermsOfUseWasAccepted);
            }
        }

        [Fact]
        public void AnInviteCodeWorksOnceForAnotherGuestOnlyAndBothGetTheBonus()
        {
            using (StartRegistered())
            {
                InviteFriendModule.Instance.Controller.OnClickedAsync(null).GetAwaiter().GetResult();
                var code = InviteFriendModule.Instance.InviteFriendPromoCode;
                var inviter = Engine.Instance.Credentials;
                // The inviter's own code is refused for the inviter.
                Assert.False(PromoCodeModule.Instance.Controller.OnEnterReferralPromocode(code).GetAwaiter().GetResult());

                Engine.Instance.DeleteAll();
                Assert.True(Engine.Instance.RegisterAsync(null).GetAwaiter().GetResult().Accepted);
                WithTheRestartedFlow(() => Assert.True(PromoCodeModule.Instance.Controller.OnEnterReferralPromocode(code).GetAwaiter().GetResult()));
                // The same code entered a second time by the second guest is refused.
                Assert.False(PromoCodeModule.Instance.Controller.OnEnterReferralPromocode(code).GetAwaiter().GetResult());

                // The inviter's next sync brings the bonus and a message about it.
                Engine.Instance.DeleteAll();
                // The second guest is wiped and the inviter's saved credentials are put back, as
                // on the inviter's own device.
                Engine.Instance.Credentials = inviter;
                Thread.Sleep(1600);
                Assert.True(Engine.Instance.SyncAsync(SyncType.Full).GetAwaiter().GetResult().Ok);
                // The inviter also ends with 70: the starting 50 plus 20 for the one use of the
                // code.
                Assert.Equal(70, LoyaltyModule.Instance.GetPointsAmount());
                Assert.Contains(MessagesModule.Instance.Messages, m => m is PointsMessage);
            }
        }

        [Fact]
        public void AnExpiredInviteCodeIsFetchedAgainBeforeTheScreenOpens()
        {
            using (StartRegistered())
            {
                var invite = InviteFriendModule.Instance;
                invite.Controller.OnClickedAsync(null).GetAwaiter().GetResult();
                // An expiry of 1 ms after the Unix epoch is long past, so the next open has to
                // fetch a fresh code first.
                invite.Model.PersonalPromocodeExp = 1;

                Assert.True(invite.Controller.OnClickedAsync(null).GetAwaiter().GetResult());
                // The new expiry, in Unix milliseconds, must lie after the current time.
                Assert.True(invite.Model.PersonalPromocodeExp > DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            }
        }

        [Fact]
        public void AMissingRequiredAnswerIsRefusedAndWithoutAUserDataServerAnswersGoWithTheSync()
        {
            using (StartRegistered())
            {
                var user = UserModule.Instance;
                user.Model.Fields.Clear(); // in place of the seed's personal questions
                user.Model.Fields.Add(new TextBoxField(TextBoxType.OneLine, 1, 1, true, "Your name", Meta.Name));
                var entered = new TextBoxField(TextBoxType.OneLine, 1, 1, true, "Your name", Meta.Name);

                // With the required answer missing, the save returns false and the model's field
                // stays unanswered.
                Assert.False(user.SaveUserData(new List<IField> { entered }).GetAwaiter().GetResult());
                Assert.False(user.Model.Fields[0].HasAnswer());

                entered.SetAnswer("Anna");
                // No user data server address is set in this test, so the answers go with the
                // sync, and none are left unsent after the save.
                Assert.True(user.SaveUserData(new List<IField> { entered }).GetAwaiter().GetResult());
                Assert.Equal("Anna", user.Name);
                Assert.False(user.Model.HasUnsentPersonalInfo);
            }
        }

        [Fact]
        public void PausedGeofencingSendsNoTriggerAndAnUnknownZoneIsRefused()
        {
            using (StartRegistered())
            {
                var geofencing = GeofencingModule.Instance;
                geofencing.SyncGeofencesAsync().GetAwaiter().GetResult();

                // "42" is not a synced zone: the trigger is refused and geofencing stays on.
                Assert.False(geofencing.GeofenceTriggered("42").GetAwaiter().GetResult());
                Assert.True(geofencing.AreGeofencesEnabled());

                Assert.True(geofencing.GeofenceTriggered("1").GetAwaiter().GetResult());
                // The first trigger of zone "1" pauses geofencing, so a second trigger right after
                // is not sent and gives false.
                Assert.False(geofencing.GeofenceTriggered("1").GetAwaiter().GetResult());
            }
        }

        [Fact]
        public void APushTheServerCannotTakeYetStaysQueuedUntilItIsSent()
        {
            using (new TestApp())
            {
                var push = PushNotificationsModule.Instance;
                // Before registration the server cannot take the push report: the call gives false
                // and the message stays queued.
                Assert.False(push.OnPushMessageArrived("Happy hour starts now").GetAwaiter().GetResult());
                Assert.Single(push.Model.PushMessages);

                Assert.True(Engine.Instance.RegisterAsync(null).GetAwaiter().GetResult().Accepted);
                // Once the guest is registered, sending all queued receipts empties the queue.
                push.SendAllPushReceives().GetAwaiter().GetResult();
                Assert.Empty(push.Model.PushMessages);
            }
        }

        [Fact]
        public void AnOutletsOnlyRefreshReplacesTheOutletsAndKeepsThePartnerInfo()
        {
            using (StartRegistered())
            {
                PartnerModule.Instance.UpdatePartnerAsync().GetAwaiter().GetResult();
                // An outlets-only refresh after a full partner update must leave the partner's
                // name and currency format as the full update set them.
                PartnerModule.Instance.UpdatePartnerAsync(onlyOutlets: true).GetAwaiter().GetResult();

                Assert.Equal(2, PartnerModule.Instance.Outlets.Count);
                Assert.Equal("Demo Diner", PartnerModule.Instance.ApplicationName);
                // 1234.5 becomes "1,234.50 EUR", with a no-break space (U+00A0) before the
                // currency code.
                Assert.Equal("1,234.50\u00A0EUR", Formatter.FormatAmount(1234.5m)); // the partner's currency format
            }
        }

        [Fact]
        public void ACityChangeSwapsTheCityCardsOnTheMainScreen()
        {
            using (StartRegistered())
            {
                Assert.True(CitiesModule.Instance.ChangeCity(1).GetAwaiter().GetResult());
                Assert.True(Engine.Instance.SyncAsync(SyncType.Full).GetAwaiter().GetResult().Ok);
                // City 1 shows offer 1001 and city 2 shows 1002; 4201, 1000 and 4200 show in both.
                Assert.Equal(new[] { 4201, 1001, 1000, 4200 }, OffersOnTheMainScreen());

                Assert.True(CitiesModule.Instance.ChangeCity(2).GetAwaiter().GetResult());
                Assert.True(Engine.Instance.SyncAsync(SyncType.Full).GetAwaiter().GetResult().Ok);
                Assert.Equal(new[] { 4201, 1002, 1000, 4200 }, OffersOnTheMainScreen());
            }
        }

        [Fact]
        public void RequestsSentTogetherEachReachTheirOwnEndpoint()
        {
            using (StartRegistered())
            {
                // The screens' background loads overlap: legal info, geofences and outlets at once.
                var results = Enumerable.Range(0, 20).SelectMany(_ => new[]
                {
                    Task.Run(() => LegalModule.Instance.UpdateLegalInfo()),
                    Task.Run(() => GeofencingModule.Instance.SyncGeofencesAsync()),
                    Task.Run(async () => (await PartnerModule.Instance.UpdatePartnerAsync(onlyOutlets: true)).Ok),
                }).ToArray();

                // Sixty tasks run, three kinds over 20 rounds, and every one of them must report
                // true.
                Assert.All(Task.WhenAll(results).GetAwaiter().GetResult(), Assert.True);
            }
        }

        /// <summary>A messages frontend that shows every message it is given, in order.</summary>
        private sealed class ShowingMessagesFrontend : IMessagesFrontend
        {
            /// <summary>
            /// Texts of the messages shown, in the order they were given.
            /// </summary>
            public readonly List<string> Shown = new List<string>();
            /// <summary>
            /// Returns true to report each message as shown.
            /// </summary>
            public bool TryShowMessage(Message message) { Shown.Add(message.Text); return true; }
            public void DismissMessage(Message message) { }
            public void OpenPermissionsSettings() { }
            public void ShowPopup(string message) { }
            public void ShowLoadingIndicator(string text, float backgroundAlpha = 1f) { }
            public void HideLoadingIndicator() { }
            public void MakeCall(string phone) { }
            public void ExitApplication() { }
        }

        [Fact]
        public void AServerMessageIsShownOnceAndNotAgainAfterARestart()
        {
            using (new TestApp())
            {
                var frontend = new ShowingMessagesFrontend();
                // The controller is set before registration, so this frontend receives the
                // messages of the very first sync.
                MessagesModule.Instance.SetController(new MessagesController(frontend));
                Assert.True(Engine.Instance.RegisterAsync(null).GetAwaiter().GetResult().Accepted);
                Assert.True(Engine.Instance.SyncAsync(SyncType.Initial).GetAwaiter().GetResult().Ok);

                var welcome = Assert.Single(MessagesModule.Instance.Messages);
                Assert.Equal(new[] { welcome.Text }, frontend.Shown);
                // The positive action marks the welcome message as handled before the module's
                // state is read again.
                welcome.OnPositiveAction(); // the guest taps OK

                // Load reads the module's saved state again, as at a restart; the full sync after
                // it brings no new copy, and the frontend has shown the welcome only once.
                MessagesModule.Instance.Load();
                Assert.True(Engine.Instance.SyncAsync(SyncType.Full).GetAwaiter().GetResult().Ok);
                Assert.Empty(MessagesModule.Instance.Messages);
                Assert.Single(frontend.Shown);
            }
        }

        /// <summary>
        /// Returns the ids of the card elements in section 100 in screen order, skipping elements
        /// that are not cards; ToList takes them at the time of the call.
        /// </summary>
        private static IEnumerable<int> OffersOnTheMainScreen()
        {
            var offers = BackendModule.Instance.GetMainScreenSections().Single(s => s.Id == 100);
            return BackendModule.Instance.GetSectionCards(offers).OfType<CardElement>().Select(c => c.Card.Id).ToList();
        }
}
}
