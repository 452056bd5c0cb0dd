/*
 * Help opens in an external browser when the partner module has any setting with exactly that
 * name; the setting's value is ignored, and null settings mean no.
 */
using System.Linq;
using SyveTor.Partner;

namespace SyveTor.Support {
    public static class ModuleExtensions {
        public static bool ShouldOpenHelpInExternalBrowser(this PartnerModule partnerModule) {
            return partnerModule.SpecificSettings?.FirstOrDefault(x =>
                       x.Name == "OPEN_HELP_IN_EXTERNAL_BROWSER") != null;
        }
    }
}
