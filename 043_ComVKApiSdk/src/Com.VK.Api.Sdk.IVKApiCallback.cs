using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiCallback']"
	[Register ("com/vk/api/sdk/VKApiCallback", "", "Com.VK.Api.Sdk.IVKApiCallbackInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
	public interface IVKApiCallback : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiCallback']/method[@name='fail' and count(parameter)=1 and parameter[1][@type='java.lang.Exception']]"
		[Register ("fail", "(Ljava/lang/Exception;)V", "GetFail_Ljava_lang_Exception_Handler:Com.VK.Api.Sdk.IVKApiCallbackInvoker, VkSdk")]
		void Fail (global::Java.Lang.Exception error);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiCallback']/method[@name='success' and count(parameter)=1 and parameter[1][@type='T']]"
		[Register ("success", "(Ljava/lang/Object;)V", "GetSuccess_Ljava_lang_Object_Handler:Com.VK.Api.Sdk.IVKApiCallbackInvoker, VkSdk")]
		void Success (global::Java.Lang.Object result);

	}
} /* namespace Com.VK.Api.Sdk */
