using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiResponseParser']"
	[Register ("com/vk/api/sdk/VKApiResponseParser", "", "Com.VK.Api.Sdk.IVKApiResponseParserInvoker")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"Result"})]
	public interface IVKApiResponseParser : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiResponseParser']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("parse", "(Ljava/lang/String;)Ljava/lang/Object;", "GetParse_Ljava_lang_String_Handler:Com.VK.Api.Sdk.IVKApiResponseParserInvoker, VkSdk")]
		global::Java.Lang.Object Parse (string response);

	}
} /* namespace Com.VK.Api.Sdk */
