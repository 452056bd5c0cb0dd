using SyveTor.Partner;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.Partner
{
    public class PartnerFrontend : AppFrontend, IPartnerFrontend
    {
        public void ShowInfoScreen() => NotInApp(nameof(ShowInfoScreen));

        public void ShowPartnerLocationsScreen() => NotInApp(nameof(ShowPartnerLocationsScreen));
    }
}
