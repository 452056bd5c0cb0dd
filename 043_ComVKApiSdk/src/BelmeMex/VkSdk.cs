/*
 * Adapts the VK binding for app code. VkSdk.OnActivityResult forwards an activity result to the VK
 * library, and ActionCallback turns two delegates into the Java auth callback that the library
 * reports to.
 */
using System;
using Com.VK.Api.Sdk.Auth;

namespace BelmeMex
{
	public class VkSdk
	{
	    public static bool OnActivityResult(
	        int requestCode, 
	        Android.App.Result resultCode, 
	        Android.Content.Intent data, 
	        ActionCallback<VKAccessToken> vkCallback)
	    {
	        // The Result enum is cast to the raw Android code, for example Ok becomes -1. The
	        // library's boolean reply is returned unchanged.
	        return Com.VK.Api.Sdk.VK.OnActivityResult(requestCode, (int)resultCode, data, vkCallback);
	    }
	}

	public class ActionCallback<T> : Java.Lang.Object, IVKAuthCallback
	{
	    private readonly Action<VKAccessToken> onLogin;
	    private readonly Action<Com.VK.Api.Sdk.Exceptions.VKAuthException> onLoginFailed;

	    public ActionCallback(Action<VKAccessToken> onSuccess, Action<Com.VK.Api.Sdk.Exceptions.VKAuthException> onError)
	    {
	        this.onLogin = onSuccess;
	        this.onLoginFailed = onError;
	    }
	    public void OnLogin(VKAccessToken token)
	    {
	        // A null delegate makes the event a no-op instead of an error.
	        onLogin?.Invoke(token);
	    }

	    public void OnLoginFailed(Com.VK.Api.Sdk.Exceptions.VKAuthException authException)
	    {
	        onLoginFailed?.Invoke(authException);
	    }
	}
}
