/*
 * Wraps an Intent and reads and writes the extras that ScreenActionDelegator uses to tell
 * RootActivity which screen to show. These are an int action type, a can-go-back flag and an
 * arguments Bundle that may carry a BundleAction. Setters change the wrapped intent in place, and
 * ClearTop returns this so calls can chain before StartActivity.
 */
using System.Runtime.CompilerServices;
using Android.Content;
using Android.OS;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils.Actions;

namespace TorriDor.Droid.Utils.ScreenAction
{
    public class IntentBuilder
    {
        public const string ScreenCanGoBackKey = "SCREEN_CAN_GO_BACK";
        public const string ActionActivityTypeKey = "ACTION_ACTIVITY_TYPE";
        public const string ActionActivityArgumentsKey = "ACTION_ACTIVITY_ARGUMENTS";
        public const string ActionActivityBundleActionKey = "ACTION_ACTIVITY_BUNDLE_ACTION";

        private Intent _intent;

        public IntentBuilder(Intent intent)
        {
            _intent = intent;
        }
        
        public IntentBuilder ClearTop()
        {
            _intent.AddFlags(ActivityFlags.ClearTop);
            return this;
        }
        
        public ScreenActionDelegator.ActionActivityType ActionType
        {
            // A missing extra reads as -1, which matches no ActionActivityType member and so falls
            // to DoIntent's default branch.
            get => (ScreenActionDelegator.ActionActivityType) _intent.GetIntExtra(ActionActivityTypeKey, -1);
            set
            {
                LpLogger.LOG_D($"StartIntentOnActivity: actionActivityType: {value}");
                _intent.PutExtra(ActionActivityTypeKey, (int) value);
            }
        }

        public bool CanGoBack
        {
            get => _intent.GetBooleanExtra(ScreenCanGoBackKey, false);
            set
            {
                LpLogger.LOG_D($"StartIntentOnActivity: actionActivityType: {value}");
                _intent.PutExtra(ScreenCanGoBackKey, value);
            }
        }

        
        public Bundle Arguments
        {
            get => _intent.GetBundleExtra(ActionActivityArgumentsKey);
            set
            {
                // A null value is ignored, which leaves any earlier arguments on the intent.
                if (value != null)
                {
                    _intent.PutExtra(ActionActivityArgumentsKey, value);
                }
            }
        }

        public BundleAction Action
        {
            get => GetBundleActionFromBundle(Arguments);
            set
            {
                if (value != null)
                {
                    // Builds a fresh bundle that holds only the action and replaces the arguments
                    // extra with it, so any arguments set earlier are lost.
                    var bundle = new Bundle();
                    bundle.PutActionBundle(value);
                    Arguments = bundle;
                }
            }
        }
        
        public void StartActivity(Context context)
        {
            context.StartActivity(_intent);
        }


        /// <summary>
        /// Returns null when the bundle is null, or when its action entry is missing or is not a
        /// BundleActionParcable.
        /// </summary>
        public static BundleAction GetBundleActionFromBundle(Bundle data)
        {
            if (data != null)
            {
                var bundleAction = data.GetParcelable(ActionActivityBundleActionKey) as BundleActionParcable;
                if (bundleAction != null)
                    return bundleAction.BundleAction;
            }

            return null;
        }
    }
}
