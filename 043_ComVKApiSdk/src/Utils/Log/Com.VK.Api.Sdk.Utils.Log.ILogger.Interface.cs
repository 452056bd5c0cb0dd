using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Utils.Log {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vk.api.sdk.utils.log']/interface[@name='Logger']"
	[Register ("com/vk/api/sdk/utils/log/Logger", "", "Com.VK.Api.Sdk.Utils.Log.ILoggerInvoker")]
	public interface ILogger : IJavaObject {
		/// <summary>
		/// This maps to the Java method getTag with no arguments, exposed as a read-only property.
		/// Implementations must supply a getter only.
		/// </summary>
		string Tag {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils.log']/interface[@name='Logger']/method[@name='getTag' and count(parameter)=0]"
			[Register ("getTag", "()Ljava/lang/String;", "GetGetTagHandler:Com.VK.Api.Sdk.Utils.Log.ILoggerInvoker, VkSdk")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils.log']/interface[@name='Logger']/method[@name='log' and count(parameter)=3 and parameter[1][@type='com.vk.api.sdk.utils.log.Logger.LogLevel'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Throwable']]"
		[Register ("log", "(Lcom/vk/api/sdk/utils/log/Logger$LogLevel;Ljava/lang/String;Ljava/lang/Throwable;)V", "GetLog_Lcom_vk_api_sdk_utils_log_Logger_LogLevel_Ljava_lang_String_Ljava_lang_Throwable_Handler:Com.VK.Api.Sdk.Utils.Log.ILoggerInvoker, VkSdk")]
		void Log (LoggerLogLevel level, string msg, global::Java.Lang.Throwable err);

	}
} /* namespace Com.VK.Api.Sdk.Utils.Log */
