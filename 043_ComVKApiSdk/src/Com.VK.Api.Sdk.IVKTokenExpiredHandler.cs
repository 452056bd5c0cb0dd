using Android.Runtime;

namespace Com.VK.Api.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKTokenExpiredHandler']"
	[Register ("com/vk/api/sdk/VKTokenExpiredHandler", "", "Com.VK.Api.Sdk.IVKTokenExpiredHandlerInvoker")]
	public interface IVKTokenExpiredHandler : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKTokenExpiredHandler']/method[@name='onTokenExpired' and count(parameter)=0]"
		[Register ("onTokenExpired", "()V", "GetOnTokenExpiredHandler:Com.VK.Api.Sdk.IVKTokenExpiredHandlerInvoker, VkSdk")]
		void OnTokenExpired ();

	}
} /* namespace Com.VK.Api.Sdk */
