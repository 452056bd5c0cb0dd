using SyveTor.Support;
using TorriDor.Droid.Base;

namespace TorriDor.Droid.Support
{
    public class SupportFrontend : AppFrontend, ISupportFrontend
    {
        public void ShowTechsupportScreen() => NotInApp(nameof(ShowTechsupportScreen));
    }
}
