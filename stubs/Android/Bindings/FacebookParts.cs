// Stands in for the Facebook SDK classes that take the binding's ICallbackManager (declared in
// 005_Facebook): the callback manager factory, LoginManager and ShareDialog. Compiled into the app
// assembly (TorriDor.Droid) beside 005. A login signs in a test account (cancelled when stubs/Device
// said cancel); there is no Facebook app: a share is cancelled.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Xamarin.Facebook
{
	public static class CallbackManagerFactory
	{
		public static ICallbackManager Create () { return new CallbackManager (); }

		class CallbackManager : Java.Lang.Object, ICallbackManager
		{
			public bool OnActivityResult (int requestCode, int resultCode, Intent data) { return false; }
		}
	}

}

namespace Xamarin.Facebook.Login
{
	/// The login signs in the test account, or is cancelled when stubs/Device said cancel.
	public class LoginManager : Java.Lang.Object
	{
		public static LoginManager Instance { get; } = new LoginManager ();
		Xamarin.Facebook.IFacebookCallback callback;
		public void LogOut () { }
		public void RegisterCallback (Xamarin.Facebook.ICallbackManager callbackManager, Xamarin.Facebook.IFacebookCallback callback) { this.callback = callback; }
		public void LogInWithReadPermissions (Android.App.Activity activity, System.Collections.Generic.ICollection<string> permissions)
		{
			var c = callback;
			if (c != null)
				Android.Host.Device.Post (() => {
					if (Android.Host.Device.CancelSignIn)
						c.OnCancel ();
					else
						c.OnSuccess (new LoginResult (new Xamarin.Facebook.AccessToken ("test-facebook-token", "100000000000001")));
				});
		}
	}
}

namespace Xamarin.Facebook.Share.Widget
{
	/// No Facebook app on the device stand-in: the dialog cannot show and a share is cancelled.
	public class ShareDialog : Java.Lang.Object
	{
		Xamarin.Facebook.IFacebookCallback callback;
		public ShareDialog (Android.App.Activity activity) { }
		public ShareDialog (AndroidX.Fragment.App.Fragment fragment) { }
		public static bool CanShow (Java.Lang.Class contentType) { return false; }
		public void RegisterCallback (Xamarin.Facebook.ICallbackManager callbackManager, Xamarin.Facebook.IFacebookCallback callback) { this.callback = callback; }
		public void Show (Java.Lang.Object content) { var c = callback; if (c != null) Android.Host.Device.Post (c.OnCancel); }
	}
}

