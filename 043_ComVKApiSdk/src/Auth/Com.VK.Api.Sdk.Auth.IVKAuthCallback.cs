using Android.Runtime;

namespace Com.VK.Api.Sdk.Auth {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vk.api.sdk.auth']/interface[@name='VKAuthCallback']"
	[Register ("com/vk/api/sdk/auth/VKAuthCallback", "", "Com.VK.Api.Sdk.Auth.IVKAuthCallbackInvoker")]
	public interface IVKAuthCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.auth']/interface[@name='VKAuthCallback']/method[@name='onLogin' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.auth.VKAccessToken']]"
		[Register ("onLogin", "(Lcom/vk/api/sdk/auth/VKAccessToken;)V", "GetOnLogin_Lcom_vk_api_sdk_auth_VKAccessToken_Handler:Com.VK.Api.Sdk.Auth.IVKAuthCallbackInvoker, VkSdk")]
		void OnLogin (global::Com.VK.Api.Sdk.Auth.VKAccessToken token);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.auth']/interface[@name='VKAuthCallback']/method[@name='onLoginFailed' and count(parameter)=1 and parameter[1][@type='com.vk.api.sdk.exceptions.VKAuthException']]"
		[Register ("onLoginFailed", "(Lcom/vk/api/sdk/exceptions/VKAuthException;)V", "GetOnLoginFailed_Lcom_vk_api_sdk_exceptions_VKAuthException_Handler:Com.VK.Api.Sdk.Auth.IVKAuthCallbackInvoker, VkSdk")]
		void OnLoginFailed (global::Com.VK.Api.Sdk.Exceptions.VKAuthException authException);

	}
} /* namespace Com.VK.Api.Sdk.Auth */
