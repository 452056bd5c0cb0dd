/*
 * Routes two user actions from the partner module to its frontend: the about action shows the info
 * screen and the locations action shows the partner locations screen.
 */
using SyveTor.Core.Modules;
using SyveTor.Core.Analytics;
using SyveTor.Partner.Model;

namespace SyveTor.Partner
{
    [Analytics]
    public class PartnerController : BaseModuleController<PartnerModule, PartnerModel, IPartnerFrontend>
    {
        public PartnerController(IPartnerFrontend frontend) : base(frontend)
        {
        }

        public void OnShowAboutScreen()
        {
            Frontend.ShowInfoScreen();
        }

        public void OnOpenPartnerLocations()
        {
            Frontend.ShowPartnerLocationsScreen();
        }
    }
}
