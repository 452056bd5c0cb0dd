/*
 * Stores an action in a Bundle under IntentBuilder's action key, wrapping BundleAction values in
 * BundleActionParcable. All overloads share the key, so a later call replaces an earlier one.
 */
using Android.OS;
using static TorriDor.Droid.Utils.ScreenAction.IntentBuilder;
using SyveTor.Core.Utils.Actions;

namespace TorriDor.Droid.Utils.ScreenAction
{
    public static class BundleExtension
    {
        public static void PutActionBundle(this Bundle bundle, BundleAction bundleAction)
        {
            bundle.PutParcelable(ActionActivityBundleActionKey, new BundleActionParcable(bundleAction));
        }
        
        public static void PutActionBundle(this Bundle bundle, CommonAction commonAction)
        {
            bundle.PutParcelable(ActionActivityBundleActionKey, new BundleActionParcable(commonAction.BundleAction));
        }
        
        /// <summary>
        /// Stored as given; GetBundleActionFromBundle returns null unless the value is a
        /// BundleActionParcable.
        /// </summary>
        public static void PutActionBundle(this Bundle bundle, IParcelable value)
        {
            bundle.PutParcelable(ActionActivityBundleActionKey, value);
        }
    }
}
