/*
 * Runs an action behind a permission check, with callbacks for failure and lasting denial, and
 * reports completion with the PermissionChecker.
 */
using Android.Support.V4.App;
using Android.Support.V4.Content;

namespace TorriDor.Droid.Base.Utils
{
    public interface IOnDoSensitiveActionResult
    {
        void OnSensitiveActionCompleted(PermissionChecker checker);

        void DoSensitiveAction(string permission, System.Action action, System.Action failAction, System.Action alwaysDenied);
    }
}
