using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiValidationHandler']"
	[Register ("com/vk/api/sdk/VKApiValidationHandler", "", "Com.VK.Api.Sdk.IVKApiValidationHandlerInvoker")]
	public interface IVKApiValidationHandler : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiValidationHandler']/method[@name='handleCaptcha' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.vk.api.sdk.VKApiValidationHandler.Callback']]"
		[Register ("handleCaptcha", "(Ljava/lang/String;Lcom/vk/api/sdk/VKApiValidationHandler$Callback;)V", "GetHandleCaptcha_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_Handler:Com.VK.Api.Sdk.IVKApiValidationHandlerInvoker, VkSdk")]
		void HandleCaptcha (string img, global::Com.VK.Api.Sdk.VKApiValidationHandlerCallback cb);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiValidationHandler']/method[@name='handleConfirm' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.vk.api.sdk.VKApiValidationHandler.Callback']]"
		[Register ("handleConfirm", "(Ljava/lang/String;Lcom/vk/api/sdk/VKApiValidationHandler$Callback;)V", "GetHandleConfirm_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_Handler:Com.VK.Api.Sdk.IVKApiValidationHandlerInvoker, VkSdk")]
		void HandleConfirm (string confirmationText, global::Com.VK.Api.Sdk.VKApiValidationHandlerCallback cb);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiValidationHandler']/method[@name='handleValidation' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.vk.api.sdk.VKApiValidationHandler.Callback']]"
		[Register ("handleValidation", "(Ljava/lang/String;Lcom/vk/api/sdk/VKApiValidationHandler$Callback;)V", "GetHandleValidation_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_Handler:Com.VK.Api.Sdk.IVKApiValidationHandlerInvoker, VkSdk")]
		void HandleValidation (string validationUrl, global::Com.VK.Api.Sdk.VKApiValidationHandlerCallback cb);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk']/interface[@name='VKApiValidationHandler']/method[@name='tryToHandleException' and count(parameter)=2 and parameter[1][@type='com.vk.api.sdk.exceptions.VKApiExecutionException'] and parameter[2][@type='com.vk.api.sdk.VKApiManager']]"
		[Register ("tryToHandleException", "(Lcom/vk/api/sdk/exceptions/VKApiExecutionException;Lcom/vk/api/sdk/VKApiManager;)V", "GetTryToHandleException_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_Lcom_vk_api_sdk_VKApiManager_Handler:Com.VK.Api.Sdk.IVKApiValidationHandlerInvoker, VkSdk")]
		void TryToHandleException (global::Com.VK.Api.Sdk.Exceptions.VKApiExecutionException ex, global::Com.VK.Api.Sdk.VKApiManager apiManager);

	}
} /* namespace Com.VK.Api.Sdk */
