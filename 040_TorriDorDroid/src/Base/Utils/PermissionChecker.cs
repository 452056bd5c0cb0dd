/*
 * Runs an action that needs a runtime permission. If the activity already holds the permission,
 * the action runs at once. Otherwise a thread other than the main one asks for the permission on
 * the UI thread and then blocks on _locker. OnRequestPermissionsResult records the outcome in
 * _isPermissionGranted and pulses the lock, and the waiting thread then runs either the granted or
 * the denied callback. Either way the context is told the check completed. The static entry point
 * instead hands the work to the current screen context when that context implements
 * IOnDoSensitiveActionResult.
 */
using System;
using Android.Content.PM;
using AndroidX.AppCompat.App;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using System.Threading;
using Android.OS;
using System.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;
using TorriDor.Droid.Base.Screencontroller;

namespace TorriDor.Droid.Base.Utils
{
    public class PermissionChecker
    {
        private readonly object _locker = new object();

        private bool _isPermissionGranted;
        /// <summary>
        /// Held weakly so the checker does not keep the activity alive; once the activity is
        /// collected, DoTheSensetiveAction returns without doing anything.
        /// </summary>
        private readonly WeakReference<AppCompatActivity> _contextReference;
        private readonly Action _sensetiveAction;
        private readonly Action _actionOnPermissionDenied;
        private readonly Action _alwaysDenied;

        public string PermissionString { get; }

        /// <summary>
        /// Captured just before the request; a true value means a later denial is not treated as
        /// permanent.
        /// </summary>
        private bool _showRationaleAsk;

        public PermissionChecker(AppCompatActivity context, string permission, Action sensetiveAction,
            Action actionOnPermissionDenied, Action alwaysDenied = null)
        {
            _isPermissionGranted = false;
            _contextReference = new WeakReference<AppCompatActivity>(context);
            PermissionString = permission;
            _sensetiveAction = sensetiveAction;
            _actionOnPermissionDenied = actionOnPermissionDenied;
            _alwaysDenied = alwaysDenied;
        }

        public static void DoWithPermissionCheck(Action action, Action failAction, LpPermission permission, Action alwaysDenied = null)
        {
            // With no context able to handle sensitive actions nothing can be requested, so the
            // fail callback runs instead.
            if (!(ScreenController.Instance.Context is IOnDoSensitiveActionResult onDoSensitiveActionResult))
            {
                failAction();
                return;
            }

            var p = permission.ConvertPermission();
            // A null conversion means no runtime permission applies, so the action runs directly.
            if (p is null)
            {
                action();
                return;
            }

            onDoSensitiveActionResult.DoSensitiveAction(p, action, failAction, alwaysDenied);
        }

        public void DoTheSensetiveAction()
        {
            if (!this._contextReference.TryGetTarget(out var context))
                return;

            if (ContextCompat.CheckSelfPermission(context, this.PermissionString) == Permission.Granted)
            {
                this._sensetiveAction();
                (context as IOnDoSensitiveActionResult)?.OnSensitiveActionCompleted(this);
                return;
            }

            // Monitor.Wait in DoTheWork must not block the main thread, because the permission
            // result is delivered there and could never arrive; on the main looper the work moves
            // to a new thread.
            if (Looper.MyLooper() == Looper.MainLooper)
            {
                new Thread(
                    () =>
                    {
                        lock (_locker)
                        {
                            DoTheWork(context);
                        }
                    }).Start();
            }
            else
            {
                lock (_locker)
                {
                    DoTheWork(context);
                }
            }
        }

        public void OnRequestPermissionsResult(AppCompatActivity context, int requestCode, string[] permissions,
            Permission[] grantResults)
        {
            // Only the first entry is read, as each request asks for one permission.
            if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
            {
                this._isPermissionGranted = true;
            }

            // A denial is treated as permanent only when no rationale was showable before the
            // request and none is showable after it; that case calls _alwaysDenied or logs a
            // warning.
            if (!_showRationaleAsk && grantResults.Length > 0 && grantResults[0] == Permission.Denied)
            {
                var neverDeniedPermission = permissions.FirstOrDefault(x => x == this.PermissionString);
                if (neverDeniedPermission != null)
                {
                    if (!ActivityCompat.ShouldShowRequestPermissionRationale(context, this.PermissionString))
                    {
                        this._alwaysDenied?.Invoke();
                        if (this._alwaysDenied == null)
                            LpLogger.LOG_W("[PermissionChecker] don't show message for denied permission: " + this.PermissionString);
                    }
                }
            }

            // Pulsing under the same lock wakes the thread waiting in DoTheWork, which then reads
            // _isPermissionGranted.
            lock (this._locker)
            {
                Monitor.PulseAll(this._locker);
            }
        }

        private void DoTheWork(AppCompatActivity context)
        {
            // Read before requesting, so OnRequestPermissionsResult can compare the rationale
            // state before and after the prompt.
            this._showRationaleAsk = ActivityCompat.ShouldShowRequestPermissionRationale(context, this.PermissionString);

            context.RunOnUiThread(() =>
            {
                ActivityCompat.RequestPermissions(context,
                    new[] {this.PermissionString}, 1);
            });

            // Releases _locker and blocks until OnRequestPermissionsResult pulses it; the wait has
            // no timeout.
            Monitor.Wait(this._locker);

            if (this._isPermissionGranted)
            {
                this._sensetiveAction();
            }
            else
            {
                this._actionOnPermissionDenied();
            }

            (context as IOnDoSensitiveActionResult)?.OnSensitiveActionCompleted(this);
        }
    }
}
