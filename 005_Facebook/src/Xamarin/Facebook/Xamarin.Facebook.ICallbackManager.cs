#pragma warning disable 1591

	namespace Xamarin.Facebook {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.facebook']/interface[@name='CallbackManager']"
		[global::Android.Runtime.Register ("com/facebook/CallbackManager", "", "Xamarin.Facebook.ICallbackManagerInvoker")]
		public partial interface ICallbackManager : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		
			// Metadata.xml XPath method reference: path="/api/package[@name='com.facebook']/interface[@name='CallbackManager']/method[@name='onActivityResult' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='android.content.Intent']]"
			[global::Android.Runtime.Register ("onActivityResult", "(IILandroid/content/Intent;)Z", "GetOnActivityResult_IILandroid_content_Intent_Handler:Xamarin.Facebook.ICallbackManagerInvoker, Xam.Facebook.Core.Android")]
			bool OnActivityResult (int requestCode, int resultCode, global::Android.Content.Intent data);
			
		}
	}

#pragma warning restore 1591
