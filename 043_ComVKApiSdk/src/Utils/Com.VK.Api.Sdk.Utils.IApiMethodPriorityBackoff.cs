using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Utils {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vk.api.sdk.utils']/interface[@name='ApiMethodPriorityBackoff']"
	[Register ("com/vk/api/sdk/utils/ApiMethodPriorityBackoff", "", "Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoffInvoker")]
	public interface IApiMethodPriorityBackoff : IJavaObject {
		/// <summary>
		/// This maps to the Java method isActive, which takes no arguments. The property is
		/// read-only because Java defines no setter.
		/// </summary>
		bool IsActive {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils']/interface[@name='ApiMethodPriorityBackoff']/method[@name='isActive' and count(parameter)=0]"
			[Register ("isActive", "()Z", "GetIsActiveHandler:Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoffInvoker, VkSdk")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils']/interface[@name='ApiMethodPriorityBackoff']/method[@name='clear' and count(parameter)=0]"
		[Register ("clear", "()V", "GetClearHandler:Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoffInvoker, VkSdk")]
		void Clear ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils']/interface[@name='ApiMethodPriorityBackoff']/method[@name='newId' and count(parameter)=0]"
		[Register ("newId", "()I", "GetNewIdHandler:Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoffInvoker, VkSdk")]
		int NewId ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils']/interface[@name='ApiMethodPriorityBackoff']/method[@name='processMethod' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register ("processMethod", "(ILjava/lang/String;)V", "GetProcessMethod_ILjava_lang_String_Handler:Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoffInvoker, VkSdk")]
		void ProcessMethod (int clientId, string methodName);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils']/interface[@name='ApiMethodPriorityBackoff']/method[@name='shouldWait' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("shouldWait", "(Ljava/lang/String;)Z", "GetShouldWait_Ljava_lang_String_Handler:Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoffInvoker, VkSdk")]
		bool ShouldWait (string methodName);

	}
} /* namespace Com.VK.Api.Sdk.Utils */
