/*
 * Runs Google sign-in through Play Services for an Android activity and hands the signed-in
 * account to the backend controller. The constructor builds a client that also requests the email
 * address. SignIn starts the sign-in activity with a fixed request code, and its result must reach
 * OnActivityResult. That method first consults the base error handler, then either reports the
 * account or logs an error and shows a fallback message.
 */
using Android.App;
using Android.Content;
using Android.Gms.Auth.Api.SignIn;
using Android.Gms.Tasks;
using AndroidX.Fragment.App;
using SyveTor.Backend;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Partner.Model;
using SyveTor.Texts;
using TorriDor.Droid.Base.Utils.GoogleApi;
using Exception = System.Exception;

namespace TorriDor.Droid.Main.Authorization
{
    public class GoogleAuthCallBack : GoogleApiErrorHandler
    {
        /// <summary>
        /// Request code that ties the started sign-in activity to its result; OnActivityResult
        /// treats any other code as a failure.
        /// </summary>
        private const int RcSignIn = 1005;

        private readonly GoogleSignInClient _mSignInClient;

        public GoogleAuthCallBack(FragmentActivity activity) : base(activity)
        {
            var options = new GoogleSignInOptions.Builder(GoogleSignInOptions.DefaultSignIn)
                .RequestEmail()
                .Build();

            _mSignInClient = GoogleSignIn.GetClient((Activity)activity, options);
        }

        public void SignIn()
        {
            var signInIntent = _mSignInClient.SignInIntent;
            ((Activity)Activity).StartActivityForResult(signInIntent, RcSignIn);
        }

        public override bool OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // When the base handler returns true, this returns false at once, skipping sign-in
            // handling, logging and the user message.
            if (base.OnActivityResult(requestCode, resultCode, data))
            {
                return false;
            }

            var message = "";

            if (requestCode == RcSignIn)
            {
                var task = Android.Gms.Auth.Api.SignIn.GoogleSignIn.GetSignedInAccountFromIntent(data);

                if (task.IsSuccessful)
                {
                    if (task.Result is GoogleSignInAccount account)
                    {
                        // Only this branch returns true: the account data goes to the controller
                        // and the loading indicator is hidden.
                        BackendModule.Instance.Controller.OnSignIn(LpAuthorizationType.Google, account.Id,
                            account.ServerAuthCode, account.Email, account.GivenName, account.FamilyName);
                        BackendModule.Instance.Controller.HideLoadingIndicator();
                        return true;
                    }

                    message = "Google auth error: task.IsSuccessful = true but account == null";
                }
                else
                {
                    message = "Google auth error: HandleSignInResult [" + task.Exception.Message + "]";
                }
            }
            else
            {
                message = "Google auth error: requestCode != RcSignIn";
            }

            // Every failure branch ends here, logging its own message and asking the user to pick
            // another authorization type.
            LpLogger.LOG_E(message);
            BackendModule.Instance.Controller.CreateOkMessage(I18N.AUTORIZATION_CHOOSE_OTHER_AUTH_TYPE);
            return false;
        }
    }
}
