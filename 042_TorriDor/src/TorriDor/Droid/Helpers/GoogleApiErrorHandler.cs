/*
 * Handles Play Services connection failures on behalf of an activity, using the protected
 * GoogleApiClient field that derived classes assign. A failure with a resolution starts the
 * resolution activity under request code 1001. A failure without one shows the Play Services error
 * dialog. _mResolvingError blocks further handling while a resolution is in progress. It is
 * cleared in OnActivityResult for that request code, and it survives activity recreation through
 * OnSaveInstanceState and RestoreInstaceState.
 */
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.OS;
using AndroidX.Fragment.App;
using Java.Lang;
using Object = Java.Lang.Object;

namespace TorriDor.Droid.Base.Utils.GoogleApi
{
    public class GoogleApiErrorHandler : Object, GoogleApiClient.IOnConnectionFailedListener
    {
        protected readonly FragmentActivity Activity;
        protected GoogleApiClient GoogleApiClient;
        private  const int RequestResolveError = 1001;

        private const string DialogError = "dialog_error";

        private bool _mResolvingError;
        private const string StateResolvingError = "STATE_RESOLVING_ERROR";

        public GoogleApiErrorHandler(FragmentActivity activity)
        {
            Activity = activity;
        }

        public void RestoreInstaceState(Bundle savedInstanceState)
        {
            _mResolvingError = savedInstanceState != null && savedInstanceState.GetBoolean(StateResolvingError, false);
        }

        public void OnSaveInstanceState(Bundle outState)
        {
            outState.PutBoolean(StateResolvingError, _mResolvingError);
        }

        public void OnConnectionFailed(ConnectionResult result)
        {
            // Repeated failures during an open resolution or dialog are ignored, so at most one is
            // shown.
            if (_mResolvingError) return;
            if (result.HasResolution)
            {
                try
                {
                    _mResolvingError = true;
                    result.StartResolutionForResult((Android.App.Activity)Activity, RequestResolveError);
                }
                catch (IntentSender.SendIntentException)
                {
                    // The resolution intent could not be sent, so it retries the connection
                    // directly.
                    GoogleApiClient.Connect();
                }
            }
            else
            {
                ShowErrorDialog(result.ErrorCode);
                _mResolvingError = true;
            }
        }

        /// <summary>
        /// Returns true only for the resolution request code, telling the caller the result was
        /// consumed here. A successful resolution reconnects only if the client is neither
        /// connected nor connecting.
        /// </summary>
        public virtual bool OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            if (requestCode == RequestResolveError)
            {
                _mResolvingError = false;
                if (resultCode == Result.Ok)
                {
                /* Make sure the app is not already connected or attempting to connect */
                    if (GoogleApiClient != null && !GoogleApiClient.IsConnecting &&
                        !GoogleApiClient.IsConnected)
                    {
                        GoogleApiClient.Connect();
                    }
                }
                return true;
            }
            return false;
        }

        private void ShowErrorDialog(int errorCode)
        {
            SupportErrorDialogFragment dialogFragment = new SupportErrorDialogFragment();
            Bundle args = new Bundle();
            // The error code is passed to the dialog fragment under the key "dialog_error".
            args.PutInt(DialogError,errorCode);
            dialogFragment.Arguments = args;
            dialogFragment.Show(Activity.SupportFragmentManager, "errordialog");
        }
    }
}
