/*
 * Handles the support action. When online tech support is enabled and the device is online, it
 * fetches a personal URL token and opens that page. Otherwise, including when the token request
 * fails, it falls back to the frontend's tech-support screen. It also exposes the platform's app
 * version.
 */
using System;
using System.Threading.Tasks;
using SyveTor.Core;
using SyveTor.Core.Analytics;
using SyveTor.Core.Modules;
using SyveTor.OpenUrl;
using SyveTor.Partner;
using SyveTor.Texts;

namespace SyveTor.Support {
    [AnalyticsAttribute]
    public class SupportController : BaseModuleController<SupportModule, SupportModel, ISupportFrontend> {
        public SupportController(ISupportFrontend frontend) : base(frontend) { }

        public async Task OnOpenSupport() {
            if (Engine.Instance.IsFeatureActive("online-techsupport")) {
                // Checked only when the feature is enabled, so a missing OpenUrl module fails here
                // with a clear message rather than at the call below.
                if (OpenUrlModule.Instance == null) {
                    throw new NotImplementedException("You must add OpenUrl Module to Engine");
                }

                if (Engine.Instance.Platform.NoInternetConnection) {
                    Frontend.ShowTechsupportScreen();
                } else {
                    ShowLoadingIndicator(I18N.PLEASE_WAIT);
                    var response = await OpenUrlModule.Instance.GetPersonalUrlToken("client-account");
                    // Hidden before branching, so neither the URL path nor the fallback path
                    // leaves the indicator showing.
                    HideLoadingIndicator();
                    if (response.Ok) {
                        bool externalBrowser = PartnerModule.Instance.ShouldOpenHelpInExternalBrowser();
                        OpenUrl(response.Url, externalBrowser);
                    } else {
                        Frontend.ShowTechsupportScreen();
                    }
                }
            } else {
                Frontend.ShowTechsupportScreen();
            }
        }

        public string GetBuildVersion() {
            return Engine.Instance.Platform.AppVersion;
        }
    }
}
