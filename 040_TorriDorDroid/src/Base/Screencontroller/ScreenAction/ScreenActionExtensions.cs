using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Screens;
using TorriDor.Droid.Utils.Screencontroller;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace TorriDor.Droid.Base.Screencontroller.ScreenAction
{
    /// <summary>
    /// How the frontends open screens: a screen is a fragment shown in the root activity's
    /// container; the action it is opened with travels in its arguments.
    /// </summary>
    public static class ScreenActionExtensions
    {
        private const string Int1Key = "ACTION_INT_1";
        private const string Int2Key = "ACTION_INT_2";
        private const string Bool1Key = "ACTION_BOOL_1";
        private const string Bool2Key = "ACTION_BOOL_2";
        private const string String1Key = "ACTION_STRING_1";
        private const string String2Key = "ACTION_STRING_2";
        private const string String3Key = "ACTION_STRING_3";

        /// <summary>
        /// Runs the action with the root activity on the UI thread: at once when the root activity
        /// is on the screen, else once the root activity, brought to the top, resumes.
        /// </summary>
        public static void StartIntentInRootActivity(this Context context, Action<BaseActivity> action)
        {
            RootActivity.PendingActions.Enqueue(action);
            var handler = new Handler(Looper.MainLooper);
            handler.Post(() =>
            {
                if (ScreenController.Instance?.CurrentActivity is RootActivity root && !root.IsFinishing && !root.IsDestroyed)
                {
                    root.RunPendingActions();
                    return;
                }

                var intent = new Intent(context, typeof(RootActivity));
                intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                if (!(context is Android.App.Activity))
                {
                    intent.AddFlags(ActivityFlags.NewTask);
                }

                context.StartActivity(intent);
            });
        }

        /// <summary>
        /// Shows the fragment in the activity's container in place of the screen there. A sub
        /// fragment goes on the back stack, so back returns to the screen below it; any other
        /// screen, one that needFinish marks as a first screen and the home screen start the stack
        /// anew, so back on them leaves the activity. A sheet and an animated screen show in the
        /// same container; the app has no slide-in animations.
        /// </summary>
        public static void ShowInContainerActivity(this Fragment fragment, BaseActivity activity, bool isSubFragment = true,
            bool isSheetFragment = false, bool animated = true, bool needFinish = false)
        {
            if (activity == null || activity.IsFinishing)
            {
                return;
            }

            var manager = activity.SupportFragmentManager;
            var isHomeScreen = fragment is IScreenType screen && screen.ScreenType == ApplicationScreenType.HomeScreen;
            var addToBackStack = isSubFragment && !needFinish && !isHomeScreen;
            if (!addToBackStack)
            {
                while (manager.PopBackStackImmediate())
                {
                }
            }

            var name = fragment.GetType().Name;
            var transaction = manager.BeginTransaction().Replace(RootActivity.ContainerId, fragment, name);
            if (addToBackStack)
            {
                transaction.AddToBackStack(name);
            }

            transaction.CommitAllowingStateLoss();
        }

        public static Bundle ToBundle(this CommonAction action)
        {
            var bundleAction = action.BundleAction;
            var bundle = new Bundle();
            bundle.PutInt(Int1Key, bundleAction.Int1);
            bundle.PutInt(Int2Key, bundleAction.Int2);
            bundle.PutBoolean(Bool1Key, bundleAction.Bool1);
            bundle.PutBoolean(Bool2Key, bundleAction.Bool2);
            bundle.PutString(String1Key, bundleAction.String1);
            bundle.PutString(String2Key, bundleAction.String2);
            bundle.PutString(String3Key, bundleAction.String3);
            return bundle;
        }

        /// <summary>
        /// The action of the given type that the arguments carry.
        /// </summary>
        public static T ToAction<T>(this Bundle bundle) where T : CommonAction, new()
        {
            var source = bundle.ToBundleAction();
            var action = new T();
            var target = action.BundleAction;
            target.Int1 = source.Int1;
            target.Int2 = source.Int2;
            target.Bool1 = source.Bool1;
            target.Bool2 = source.Bool2;
            target.String1 = source.String1;
            target.String2 = source.String2;
            target.String3 = source.String3;
            return action;
        }

        public static BundleAction ToBundleAction(this Bundle bundle)
        {
            return new BundleAction
            {
                Int1 = bundle.GetInt(Int1Key),
                Int2 = bundle.GetInt(Int2Key),
                Bool1 = bundle.GetBoolean(Bool1Key),
                Bool2 = bundle.GetBoolean(Bool2Key),
                String1 = bundle.GetString(String1Key),
                String2 = bundle.GetString(String2Key),
                String3 = bundle.GetString(String3Key)
            };
        }
    }
}
