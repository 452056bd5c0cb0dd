/*
 * Action handed to the selection screen; both constructors only defer to CommonAction.
 */
using SyveTor.Core.Utils;

namespace SyveTor.Cities.Model
{
    public class SelectCityAction : CommonAction
    {
        public SelectCityAction() { }

        public SelectCityAction(BundleAction bundleAction) : base(bundleAction)
        {
        }
    }
}
