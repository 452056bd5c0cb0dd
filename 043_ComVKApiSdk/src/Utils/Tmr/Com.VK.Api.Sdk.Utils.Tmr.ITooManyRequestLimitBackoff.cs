using Android.Runtime;

namespace Com.VK.Api.Sdk.Utils.Tmr {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vk.api.sdk.utils.tmr']/interface[@name='TooManyRequestLimitBackoff']"
	[Register ("com/vk/api/sdk/utils/tmr/TooManyRequestLimitBackoff", "", "Com.VK.Api.Sdk.Utils.Tmr.ITooManyRequestLimitBackoffInvoker")]
	public interface ITooManyRequestLimitBackoff : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils.tmr']/interface[@name='TooManyRequestLimitBackoff']/method[@name='waitBeforeCall' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='long']]"
		[Register ("waitBeforeCall", "(IJ)V", "GetWaitBeforeCall_IJHandler:Com.VK.Api.Sdk.Utils.Tmr.ITooManyRequestLimitBackoffInvoker, VkSdk")]
		void WaitBeforeCall (int maxRetryCount, long maxRetryTime);

	}
} /* namespace Com.VK.Api.Sdk.Utils.Tmr */
