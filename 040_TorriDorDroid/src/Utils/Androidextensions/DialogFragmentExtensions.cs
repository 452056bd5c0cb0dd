using System;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using SyveTor.Core.Logger;

namespace TorriDor.Droid.Utils.Androidextensions
{
    public static class DialogFragmentExtensions
    {
        /// <summary>
        /// Shows the dialog on the activity under the tag. False, with nothing shown, when there is
        /// no activity, it is going away or has saved its state, or showing fails.
        /// </summary>
        public static bool TryShowFragment(this DialogFragment fragment, AppCompatActivity activity, string tag)
        {
            if (activity == null || activity.IsFinishing || activity.SupportFragmentManager.IsStateSaved)
            {
                return false;
            }

            try
            {
                fragment.Show(activity.SupportFragmentManager, tag);
                return true;
            }
            catch (Exception ex)
            {
                LpLogger.LOG_W("Can't show dialog: " + tag, ex);
                return false;
            }
        }
    }
}
