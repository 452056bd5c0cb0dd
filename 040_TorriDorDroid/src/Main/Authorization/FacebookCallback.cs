/*
 * Receives the outcome of a Facebook login: cancellation and errors are only logged as warnings,
 * while a successful login passes the user id and access token to the backend controller as a
 * Facebook sign-in.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using SyveTor.Backend;
using SyveTor.Core.Logger;
using SyveTor.Partner.Model;
using Xamarin.Facebook;
using Xamarin.Facebook.Login;

namespace TorriDor.Droid.Main.Authorization
{
    public class FacebookCallback : Java.Lang.Object, IFacebookCallback
    {
        #region IFacebookCallback implementation

        public void OnCancel()
        {
            LpLogger.LOG_W("Facebook cancel");
        }

        public void OnError(FacebookException error)
        {
            LpLogger.LOG_W("Facebook error " + error.Message);
        }

        public void OnSuccess(Java.Lang.Object result)
        {
            LpLogger.LOG_I("Facebook OnSuccess " + result);
            // A result that is not a LoginResult is only logged, and no sign-in is started.
            switch (result)
            {
                case LoginResult result_object:
                    {
                        var token = result_object.AccessToken;
                        // The backend gets both the Facebook user id and the raw token string.
                        BackendModule.Instance.Controller.OnSignIn(LpAuthorizationType.Facebook, token.UserId, token.Token);
                        break;
                    }
            }
        }

        #endregion
    }
}
