using System;
using System.Collections.Generic;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Core.UI;
using TorriDor.Droid.Base.Screencontroller;
using TorriDor.Droid.Base.Utils;
using TorriDor.Droid.Main.MainScreen;
using TorriDor.Droid.Utils.Androidextensions;
using TorriDor.Droid.Utils.Screencontroller;

namespace TorriDor.Droid.Base.Screens
{
    /// <summary>
    /// Base of the app's activities: tells the screen controller where the app is, shows the
    /// loading indicator of its layout and hands messages from the frontends to its screens.
    /// </summary>
    public abstract class BaseActivity : BootableActivity, IScreenType, IOnDoSensitiveActionResult
    {
        /// <summary>
        /// Message code (Arg1) asking the main screen to show the content again.
        /// </summary>
        public const int UpdateMainScreenMessage = 102;

        private Handler _handler;

        /// <summary>
        /// The permission checks waiting for the user's answer.
        /// </summary>
        private readonly List<PermissionChecker> _permissionCheckers = new List<PermissionChecker>();

        /// <summary>
        /// The screen the activity is; the root activity's screens (fragments) report their own.
        /// </summary>
        public virtual ApplicationScreenType ScreenType => ApplicationScreenType.Default;

        /// <summary>
        /// Runs the frontends' messages on the UI thread.
        /// </summary>
        public Handler Handler => _handler ?? (_handler = new Handler(OnHandlerMessage));

        /// <summary>
        /// Dialogs are shown only while the activity is resumed.
        /// </summary>
        public bool CanShowDialog { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ScreenController.Instance?.OnActivityCreated(this, savedInstanceState);
        }

        protected override void OnStart()
        {
            base.OnStart();
            ScreenController.Instance?.OnActivityStarted(this);
        }

        protected override void OnResume()
        {
            base.OnResume();
            CanShowDialog = true;
            ScreenController.Instance?.OnActivityResumed(this);
        }

        protected override void OnPause()
        {
            CanShowDialog = false;
            ScreenController.Instance?.OnActivityPaused(this);
            base.OnPause();
        }

        protected override void OnStop()
        {
            ScreenController.Instance?.OnActivityStopped(this);
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            ScreenController.Instance?.OnActivityDestroyed(this);
            base.OnDestroy();
        }

        public void ShowLoadingIndicator(string text)
        {
            var indicator = FindViewById(Resource.Id.loading_indicator);
            if (indicator == null)
            {
                return;
            }

            var label = FindViewById<TextView>(Resource.Id.loading_indicator_text);
            if (label != null)
            {
                label.Text = text ?? "";
            }

            indicator.Visibility = ViewStates.Visible;
        }

        public void HideLoadingIndicator()
        {
            var indicator = FindViewById(Resource.Id.loading_indicator);
            if (indicator != null)
            {
                indicator.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Shows the error of a text field on the screens that have one, else as a toast.
        /// </summary>
        public void OnEditTextError(string errorText)
        {
            RunOnUiThread(() =>
            {
                var shown = false;
                foreach (var screen in this.VisibleFragments<RootScreenFragment>())
                {
                    shown |= screen.ShowTextFieldError(errorText);
                }

                if (!shown)
                {
                    Toast.MakeText(this, errorText, ToastLength.Long).Show();
                }
            });
        }

        /// <summary>
        /// Runs the action once the permission is granted, asking the user when it is missing.
        /// </summary>
        public void DoSensitiveAction(string permission, Action action, Action failAction, Action alwaysDenied)
        {
            var checker = new PermissionChecker(this, permission, action, failAction, alwaysDenied);
            lock (_permissionCheckers)
            {
                _permissionCheckers.Add(checker);
            }

            checker.DoTheSensetiveAction();
        }

        public void OnSensitiveActionCompleted(PermissionChecker checker)
        {
            lock (_permissionCheckers)
            {
                _permissionCheckers.Remove(checker);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
            PermissionChecker[] checkers;
            lock (_permissionCheckers)
            {
                checkers = _permissionCheckers.ToArray();
            }

            foreach (var checker in checkers)
            {
                if (Array.IndexOf(permissions, checker.PermissionString) >= 0)
                {
                    checker.OnRequestPermissionsResult(this, requestCode, permissions, grantResults);
                }
            }
        }

        private void OnHandlerMessage(Message message)
        {
            if (message.Arg1 == UpdateMainScreenMessage)
            {
                foreach (var mainScreen in this.Fragments<MainScreenFragment>())
                {
                    mainScreen.UpdateContent();
                }
            }
        }
    }
}
