using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKKeyValueStorage']"
	[Register ("com/vk/api/sdk/VKKeyValueStorage", "", "Com.VK.Api.Sdk.IVKKeyValueStorageInvoker")]
	public interface IVKKeyValueStorage : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKKeyValueStorage']/method[@name='get' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler:Com.VK.Api.Sdk.IVKKeyValueStorageInvoker, VkSdk")]
		string Get (string key);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKKeyValueStorage']/method[@name='put' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("put", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPut_Ljava_lang_String_Ljava_lang_String_Handler:Com.VK.Api.Sdk.IVKKeyValueStorageInvoker, VkSdk")]
		void Put (string key, string value);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKKeyValueStorage']/method[@name='putOrRemove' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("putOrRemove", "(Ljava/lang/String;Ljava/lang/String;)V", "GetPutOrRemove_Ljava_lang_String_Ljava_lang_String_Handler:Com.VK.Api.Sdk.IVKKeyValueStorageInvoker, VkSdk")]
		void PutOrRemove (string key, string value);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKKeyValueStorage']/method[@name='remove' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("remove", "(Ljava/lang/String;)V", "GetRemove_Ljava_lang_String_Handler:Com.VK.Api.Sdk.IVKKeyValueStorageInvoker, VkSdk")]
		void Remove (string key);

	}
} /* namespace Com.VK.Api.Sdk */
