/*
 * Drives the core's start flow with no UI. TestApp builds the engine with recording frontends, and
 * each step is checked by the names of the frontend methods the core has called. The first test
 * answers each request through a module controller in order (city, both legal documents, then no
 * promo code) and expects the main screen to be asked for. The second starts with a different
 * partner id and expects registration to fail.
 */
using System.Diagnostics;
using System.Threading;
using SyveTor.Backend;
using SyveTor.Cities;
using SyveTor.Core;
using SyveTor.Legal;
using SyveTor.Legal.Model;
using SyveTor.Partner;
using SyveTor.PromoCode;
using SyveTor.Tests.Support;
using Xunit;

namespace SyveTor.Tests
{
    /// <summary>
    /// The start of the app as the core runs it: the backend module registers with the server,
    /// loads the partner info and syncs, asks the guest for a city (the server's partner has
    /// several), to accept the legal documents and for a promo code, then shows the main screen.
    /// </summary>
    [Collection("Engine")]
    public class StartFlowTests
    {
        /// <summary>
        /// Some frontend calls arrive from background work after the awaited controller method has
        /// returned, so the shared log is polled every 50 ms for up to 20 seconds; the last check
        /// gives the result.
        /// </summary>
        private static bool WaitForCall(string name)
        {
            var stopwatch = Stopwatch.StartNew();
            while (!RecordingFrontend.Calls.Contains(name) && stopwatch.Elapsed.TotalSeconds < 20)
            {
                Thread.Sleep(50);
            }

            return RecordingFrontend.Calls.Contains(name);
        }

        [Fact]
        public void StartRegistersSyncsAndLoadsPartnerInfo()
        {
            using (var app = new TestApp())
            {
                // Blocks on the start task so that registration, the partner info and the first
                // sync have finished before the assertions run.
                BackendModule.Instance.StartApplication().GetAwaiter().GetResult();

                Assert.True(Engine.Instance.IsRegistered());
                Assert.True(Engine.Instance.Credentials.PublicId > 0);
                Assert.True(Engine.Instance.IsAppHasSuccessfullyDownloadNecessaryContent);
                Assert.Equal("Demo Diner", PartnerModule.Instance.Model.ApplicationName);
                Assert.Contains(nameof(ICitiesFrontend.ShowSelectCityScreen), RecordingFrontend.Calls);

                // Selecting city 1 through the controller stands in for the guest's choice and
                // leads on to the legal documents.
                CitiesModule.Instance.Controller.OnSelectCity(1).GetAwaiter().GetResult();

                Assert.Equal(1, CitiesModule.Instance.LastSelectedCityId);
                Assert.True(WaitForCall(nameof(ILegalFrontend.ShowLegalDocumentScreen)));

                LegalModule.Instance.Controller.OnAgreeWithEulaChecked(DocumentType.TermsOfUse).GetAwaiter().GetResult();
                LegalModule.Instance.Controller.OnAgreeWithEulaChecked(DocumentType.PrivacyPolicy).GetAwaiter().GetResult();
                // After both documents are accepted, ProceedApp moves the flow on to the promo
                // code request that the next line waits for.
                Engine.Instance.ProceedApp();
                Assert.True(WaitForCall(nameof(IPromoCodeFrontend.ShowEnterReferralPromocodeScreen)));

                PromoCodeModule.Instance.Controller.OnClickedNoPromocode();

                // The failure message lists every recorded call, so a failing run shows where the
                // flow stopped.
                Assert.True(WaitForCall(nameof(IBackendFrontend.ShowMainScreen)), string.Join(", ", RecordingFrontend.Calls));
            }
        }

        [Fact]
        public void RejectedRegistrationLeavesTheAppUnregistered()
        {
            // Partner id 1 replaces the configured partner. The engine must stay unregistered and
            // the main screen must never be asked for.
            using (var app = new TestApp(partnerId: 1))
            {
                BackendModule.Instance.StartApplication().GetAwaiter().GetResult();

                Assert.False(Engine.Instance.IsRegistered());
                Assert.DoesNotContain(nameof(IBackendFrontend.ShowMainScreen), RecordingFrontend.Calls);
            }
        }
    }
}
