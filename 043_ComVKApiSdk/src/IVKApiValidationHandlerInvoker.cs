/*
 * Lets managed code call a Java object that implements the VKApiValidationHandler interface, and
 * lets Java calls reach a managed implementation of it. The constructor first checks that the
 * handle is an instance of the Java interface, then keeps a global reference to the object's
 * concrete class. Each outgoing method looks up its Java method ID against that class on first
 * use, turns any string argument into a temporary Java string, makes the call and frees the
 * string. The static n_ methods go the other way: they unwrap JNI handles into managed objects and
 * call the interface on the managed peer, and each Get…Handler method builds its delegate once and
 * caches it.
 */
using System;
using System.Linq;
using System.Text;
using Android.Runtime;
using Com.VK.Api.Sdk.Exceptions;

namespace Com.VK.Api.Sdk
{
	/// <summary>
	/// Binds this type to the Java interface name and marks that the Java type already exists, so
	/// no Java-side wrapper class is needed.
	/// </summary>
	[global::Android.Runtime.Register("com/vk/api/sdk/VKApiValidationHandler", DoNotGenerateAcw=true)]
	internal class IVKApiValidationHandlerInvoker : global::Java.Lang.Object, global::Com.VK.Api.Sdk.IVKApiValidationHandler {
		/// <summary>
		/// Reference to the interface class itself, looked up once when the type is initialized;
		/// only Validate uses it, for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/vk/api/sdk/VKApiValidationHandler");

		/// <summary>
		/// Reference to the wrapped object's concrete runtime class, not the interface; all method
		/// IDs below are resolved against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hands the base class the per-instance class reference rather than the shared interface
		/// reference.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IVKApiValidationHandlerInvoker); }
		}

		/// <summary>
		/// Returns the managed wrapper for a Java handle; transfer states whether ownership of the
		/// handle passes to the wrapper.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "2", Justification = "Proper error thrown from Validate() function")]
		public static global::Com.VK.Api.Sdk.IVKApiValidationHandler GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.IVKApiValidationHandler> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle of the wrong Java type is
		/// rejected before any wrapper state exists; the error names the handle's real Java class,
		/// and a matching handle is returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.vk.api.sdk.VKApiValidationHandler"));
			return handle;
		}

		/// <summary>
		/// Clearing class_ref after deleting it means a second Dispose skips the delete; the base
		/// call comes last so the object's own handle is still valid while the class reference is
		/// released.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The object are re-saved as a global JNI ref")]
		public IVKApiValidationHandlerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr lref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (lref);
			JNIEnv.DeleteLocalRef (lref);
		}

		/// <summary>
		/// Cached native-callable delegate, null until the first request for it.
		/// </summary>
		static Delegate cb_handleCaptcha_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first call and returns the same instance afterwards; the cast
		/// to _JniMarshal_PPLL_V fixes the native signature that CreateDelegate wraps: two
		/// pointers, two object references, no return value.
		/// </summary>
		static Delegate GetHandleCaptcha_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_Handler ()
		{
			if (cb_handleCaptcha_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ == null)
				cb_handleCaptcha_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_HandleCaptcha_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_);
			return cb_handleCaptcha_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_;
		}

		/// <summary>
		/// Entry point for calls from Java: every handle is wrapped with DoNotTransfer so Java
		/// keeps ownership, the Java string is copied into a managed string, and the call goes to
		/// the managed implementation.
		/// </summary>
		static void n_HandleCaptcha_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_img, IntPtr native_cb)
		{
			global::Com.VK.Api.Sdk.IVKApiValidationHandler __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.IVKApiValidationHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string img = JNIEnv.GetString (native_img, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.VKApiValidationHandlerCallback cb = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKApiValidationHandlerCallback> (native_cb, JniHandleOwnership.DoNotTransfer);
			__this.HandleCaptcha (img, cb);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance; zero means it has not been looked up yet.
		/// </summary>
		IntPtr id_handleCaptcha_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_;
		public unsafe void HandleCaptcha (string img, global::Com.VK.Api.Sdk.VKApiValidationHandlerCallback cb)
		{
			// The lookup uses the method name plus its JNI signature (a String and a Callback,
			// returning void), so the signature must match the Java declaration exactly or the
			// call fails.
			if (id_handleCaptcha_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ == IntPtr.Zero)
				id_handleCaptcha_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ = JNIEnv.GetMethodID (class_ref, "handleCaptcha", "(Ljava/lang/String;Lcom/vk/api/sdk/VKApiValidationHandler$Callback;)V");
			// NewString returns a local reference that this method owns; it is deleted after the
			// call so repeated calls do not fill the thread's local-reference table.
			IntPtr native_img = JNIEnv.NewString (img);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_img);
			// The callback is passed by its existing handle; no new reference is made, so there is
			// nothing extra to free for it.
			__args [1] = new JValue (cb);
			JNIEnv.CallVoidMethod (Handle, id_handleCaptcha_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_, __args);
			// Freed only after CallVoidMethod returns, because Java reads the string during the
			// call.
			JNIEnv.DeleteLocalRef (native_img);
		}

		static Delegate cb_handleConfirm_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_;
#pragma warning disable 0169
		static Delegate GetHandleConfirm_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_Handler ()
		{
			if (cb_handleConfirm_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ == null)
				cb_handleConfirm_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_HandleConfirm_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_);
			return cb_handleConfirm_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_;
		}

		/// <summary>
		/// Same unwrapping as the captcha entry point, with the confirmation text copied to a
		/// managed string before dispatch.
		/// </summary>
		static void n_HandleConfirm_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_confirmationText, IntPtr native_cb)
		{
			global::Com.VK.Api.Sdk.IVKApiValidationHandler __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.IVKApiValidationHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string confirmationText = JNIEnv.GetString (native_confirmationText, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.VKApiValidationHandlerCallback cb = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKApiValidationHandlerCallback> (native_cb, JniHandleOwnership.DoNotTransfer);
			__this.HandleConfirm (confirmationText, cb);
		}
#pragma warning restore 0169

		IntPtr id_handleConfirm_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_;
		/// <summary>
		/// Follows the HandleCaptcha pattern: resolve the ID once, create a temporary Java string,
		/// call, then delete the string.
		/// </summary>
		public unsafe void HandleConfirm (string confirmationText, global::Com.VK.Api.Sdk.VKApiValidationHandlerCallback cb)
		{
			if (id_handleConfirm_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ == IntPtr.Zero)
				id_handleConfirm_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ = JNIEnv.GetMethodID (class_ref, "handleConfirm", "(Ljava/lang/String;Lcom/vk/api/sdk/VKApiValidationHandler$Callback;)V");
			IntPtr native_confirmationText = JNIEnv.NewString (confirmationText);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_confirmationText);
			__args [1] = new JValue (cb);
			JNIEnv.CallVoidMethod (Handle, id_handleConfirm_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_, __args);
			JNIEnv.DeleteLocalRef (native_confirmationText);
		}

		static Delegate cb_handleValidation_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_;
#pragma warning disable 0169
		static Delegate GetHandleValidation_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_Handler ()
		{
			if (cb_handleValidation_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ == null)
				cb_handleValidation_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_HandleValidation_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_);
			return cb_handleValidation_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_;
		}

		/// <summary>
		/// Same unwrapping pattern, with the validation URL copied to a managed string before
		/// dispatch.
		/// </summary>
		static void n_HandleValidation_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_validationUrl, IntPtr native_cb)
		{
			global::Com.VK.Api.Sdk.IVKApiValidationHandler __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.IVKApiValidationHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string validationUrl = JNIEnv.GetString (native_validationUrl, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.VKApiValidationHandlerCallback cb = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKApiValidationHandlerCallback> (native_cb, JniHandleOwnership.DoNotTransfer);
			__this.HandleValidation (validationUrl, cb);
		}
#pragma warning restore 0169

		IntPtr id_handleValidation_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_;
		/// <summary>
		/// Follows the same pattern again, with the URL as the temporary Java string.
		/// </summary>
		public unsafe void HandleValidation (string validationUrl, global::Com.VK.Api.Sdk.VKApiValidationHandlerCallback cb)
		{
			if (id_handleValidation_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ == IntPtr.Zero)
				id_handleValidation_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_ = JNIEnv.GetMethodID (class_ref, "handleValidation", "(Ljava/lang/String;Lcom/vk/api/sdk/VKApiValidationHandler$Callback;)V");
			IntPtr native_validationUrl = JNIEnv.NewString (validationUrl);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_validationUrl);
			__args [1] = new JValue (cb);
			JNIEnv.CallVoidMethod (Handle, id_handleValidation_Ljava_lang_String_Lcom_vk_api_sdk_VKApiValidationHandler_Callback_, __args);
			JNIEnv.DeleteLocalRef (native_validationUrl);
		}

		static Delegate cb_tryToHandleException_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_Lcom_vk_api_sdk_VKApiManager_;
#pragma warning disable 0169
		static Delegate GetTryToHandleException_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_Lcom_vk_api_sdk_VKApiManager_Handler ()
		{
			if (cb_tryToHandleException_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_Lcom_vk_api_sdk_VKApiManager_ == null)
				cb_tryToHandleException_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_Lcom_vk_api_sdk_VKApiManager_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_TryToHandleException_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_Lcom_vk_api_sdk_VKApiManager_);
			return cb_tryToHandleException_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_Lcom_vk_api_sdk_VKApiManager_;
		}

		/// <summary>
		/// Both arguments are Java objects, so they are wrapped as managed peers without taking
		/// ownership; no string copy is needed.
		/// </summary>
		static void n_TryToHandleException_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_Lcom_vk_api_sdk_VKApiManager_ (IntPtr jnienv, IntPtr native__this, IntPtr native_ex, IntPtr native_apiManager)
		{
			global::Com.VK.Api.Sdk.IVKApiValidationHandler __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.IVKApiValidationHandler> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.Exceptions.VKApiExecutionException ex = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Exceptions.VKApiExecutionException> (native_ex, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.VKApiManager apiManager = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.VKApiManager> (native_apiManager, JniHandleOwnership.DoNotTransfer);
			__this.TryToHandleException (ex, apiManager);
		}
#pragma warning restore 0169

		IntPtr id_tryToHandleException_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_Lcom_vk_api_sdk_VKApiManager_;
		/// <summary>
		/// Takes no string arguments, so no local references are created and none need to be
		/// deleted after the call.
		/// </summary>
		public unsafe void TryToHandleException (global::Com.VK.Api.Sdk.Exceptions.VKApiExecutionException ex, global::Com.VK.Api.Sdk.VKApiManager apiManager)
		{
			if (id_tryToHandleException_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_Lcom_vk_api_sdk_VKApiManager_ == IntPtr.Zero)
				id_tryToHandleException_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_Lcom_vk_api_sdk_VKApiManager_ = JNIEnv.GetMethodID (class_ref, "tryToHandleException", "(Lcom/vk/api/sdk/exceptions/VKApiExecutionException;Lcom/vk/api/sdk/VKApiManager;)V");
			JValue* __args = stackalloc JValue [2];
			// The exception and the manager are passed through as their existing handles.
			__args [0] = new JValue (ex);
			__args [1] = new JValue (apiManager);
			JNIEnv.CallVoidMethod (Handle, id_tryToHandleException_Lcom_vk_api_sdk_exceptions_VKApiExecutionException_Lcom_vk_api_sdk_VKApiManager_, __args);
		}
	}
}
