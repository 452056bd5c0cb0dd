using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiCallListener']"
	[Register ("com/vk/api/sdk/VKApiCallListener", "", "Com.VK.Api.Sdk.IVKApiCallListenerInvoker")]
	public interface IVKApiCallListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiCallListener']/method[@name='onApiCallFailed' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.lang.Exception']]"
		[Register ("onApiCallFailed", "(JLjava/lang/Exception;)V", "GetOnApiCallFailed_JLjava_lang_Exception_Handler:Com.VK.Api.Sdk.IVKApiCallListenerInvoker, VkSdk")]
		void OnApiCallFailed (long requestTagId, global::Java.Lang.Exception e);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiCallListener']/method[@name='onApiCallStart' and count(parameter)=2 and parameter[1][@type='long'] and parameter[2][@type='java.lang.String']]"
		[Register ("onApiCallStart", "(JLjava/lang/String;)V", "GetOnApiCallStart_JLjava_lang_String_Handler:Com.VK.Api.Sdk.IVKApiCallListenerInvoker, VkSdk")]
		void OnApiCallStart (long requestTagId, string url);

	}
} /* namespace Com.VK.Api.Sdk */
