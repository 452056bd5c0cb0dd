/*
 * A base dialog fragment that logs its construction, creation and dismissal by class name. Its
 * TryShowFragment overloads work out an AppCompatActivity and a tag, then delegate to the
 * TryShowFragment(activity, tag) overload. Dismiss errors are logged rather than thrown.
 */
using Android.Content;
using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using SyveTor.Core.Logger;
using SyveTor.Core.UI;
using TorriDor.Droid.Base.Screencontroller;
using TorriDor.Droid.Utils.Androidextensions;
using System;

namespace TorriDor.Droid.Base.Utils
{
    public abstract partial class SafeDialogFragment : FragmentLifeCycleListener
    {
        public override ApplicationScreenType ScreenType => ApplicationScreenType.Default;

        public SafeDialogFragment()
        {
            LpLogger.LOG_D("Init dialog: " + this.Class.SimpleName);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            LpLogger.LOG_I("OnCreate dialog: " + this.Class.SimpleName);
        }


        public bool TryShowFragment(Context context)
        {
            if (context is AppCompatActivity activity)
                return this.TryShowFragment(activity);
            // A context that is not an AppCompatActivity cannot host the dialog, so false is
            // returned without trying to show it.
            return false;
        }

        public bool TryShowFragment(AppCompatActivity activity)
        {
            // The class's simple name serves as the default fragment tag.
            return this.TryShowFragment(activity, this.Class.SimpleName);
        }

        public bool TryShowFragment(string tag)
        {
            // The current screen context is cast with as, so a context that is not an
            // AppCompatActivity is passed on as null.
            return this.TryShowFragment(ScreenController.Instance.Context as AppCompatActivity, tag);
        }

        public override void Dismiss()
        {
            // Any exception from dismissing is logged as a warning and swallowed, so callers need
            // not check the fragment's state first.
            try
            {
                base.Dismiss();
                LpLogger.LOG_I("Dismiss dialog: " + this.Class.SimpleName);
            }
            catch (Exception ex)
            {
                LpLogger.LOG_W("Dismiss dialog: " + this.Class.SimpleName, ex);
            }
        }
    }
}
