using Android.Runtime;

namespace Com.VK.Api.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiProgressListener']"
	[Register ("com/vk/api/sdk/VKApiProgressListener", "", "Com.VK.Api.Sdk.IVKApiProgressListenerInvoker")]
	public interface IVKApiProgressListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiProgressListener']/method[@name='onProgress' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("onProgress", "(II)V", "GetOnProgress_IIHandler:Com.VK.Api.Sdk.IVKApiProgressListenerInvoker, VkSdk")]
		void OnProgress (int progressValue, int progressMaxValue);

	}
} /* namespace Com.VK.Api.Sdk */
