using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiIllegalCredentialsListener']"
	[Register ("com/vk/api/sdk/VKApiIllegalCredentialsListener", "", "Com.VK.Api.Sdk.IVKApiIllegalCredentialsListenerInvoker")]
	public interface IVKApiIllegalCredentialsListener : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiIllegalCredentialsListener']/method[@name='onInvalidCredentials' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='org.json.JSONObject']]"
		[Register ("onInvalidCredentials", "(Ljava/lang/String;Lorg/json/JSONObject;)V", "GetOnInvalidCredentials_Ljava_lang_String_Lorg_json_JSONObject_Handler:Com.VK.Api.Sdk.IVKApiIllegalCredentialsListenerInvoker, VkSdk")]
		void OnInvalidCredentials (string methodName, global::Org.Json.JSONObject userBanInfo);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiIllegalCredentialsListener']/method[@name='onUserDeactivated' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onUserDeactivated", "(Ljava/lang/String;)V", "GetOnUserDeactivated_Ljava_lang_String_Handler:Com.VK.Api.Sdk.IVKApiIllegalCredentialsListenerInvoker, VkSdk")]
		void OnUserDeactivated (string methodName);

	}
} /* namespace Com.VK.Api.Sdk */
