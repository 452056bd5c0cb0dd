/*
 * Wraps a Java object that implements com/vk/api/sdk/utils/log/Logger so managed code can call its
 * getTag and log methods through JNI. It also supplies static callbacks that let Java call into a
 * managed ILogger. The constructor checks the handle against the Logger class, which is found once
 * when the type loads. It then keeps the object's runtime class as a global reference and uses it
 * for every method-ID lookup. Method IDs are looked up on first use and cached in per-instance
 * fields, where zero means not yet resolved. Dispose releases that class reference before the base
 * object is disposed.
 */
using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Utils.Log {
	[Register ("com/vk/api/sdk/utils/log/Logger", DoNotGenerateAcw=true)]
	internal class ILoggerInvoker : global::Java.Lang.Object, ILogger {

		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance; it stays
		/// valid across JNI calls until Dispose deletes it.
		/// </summary>
		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ILoggerInvoker); }
		}

		public static global::Com.VK.Api.Sdk.Utils.Log.ILogger GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.Log.ILogger> (handle, transfer);
		}

		/// <summary>
		/// This runs inside the base constructor call, so a handle to an object that is not a
		/// Logger fails with InvalidCastException before any reference is taken.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.vk.api.sdk.utils.log.Logger"));
			return handle;
		}

		/// <summary>
		/// Setting the field to zero after deleting it means a second Dispose skips the delete.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference, which expires when the native frame ends, so
		/// it is promoted to a global one and the local copy is freed at once.
		/// </summary>
		public ILoggerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getTag;
#pragma warning disable 0169
		static Delegate GetGetTagHandler ()
		{
			if (cb_getTag == null)
				cb_getTag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTag);
			return cb_getTag;
		}

		/// <summary>
		/// Java-to-managed callback: the incoming this handle is borrowed, not owned, and the
		/// managed Tag is returned to the caller as a new Java string.
		/// </summary>
		static IntPtr n_GetTag (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VK.Api.Sdk.Utils.Log.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.Log.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Tag);
		}
#pragma warning restore 0169

		IntPtr id_getTag;
		public unsafe string Tag {
			get {
				if (id_getTag == IntPtr.Zero)
					id_getTag = JNIEnv.GetMethodID (class_ref, "getTag", "()Ljava/lang/String;");
				// GetString takes over the returned local string reference, so it is freed after
				// conversion.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getTag), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_log_Lcom_vk_api_sdk_utils_log_Logger_LogLevel_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning disable 0169
		static Delegate GetLog_Lcom_vk_api_sdk_utils_log_Logger_LogLevel_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_log_Lcom_vk_api_sdk_utils_log_Logger_LogLevel_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_log_Lcom_vk_api_sdk_utils_log_Logger_LogLevel_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLL_V) n_Log_Lcom_vk_api_sdk_utils_log_Logger_LogLevel_Ljava_lang_String_Ljava_lang_Throwable_);
			return cb_log_Lcom_vk_api_sdk_utils_log_Logger_LogLevel_Ljava_lang_String_Ljava_lang_Throwable_;
		}

		/// <summary>
		/// Every argument is borrowed from the Java caller: level and err are wrapped as managed
		/// objects and msg is copied into a managed string before the call is dispatched.
		/// </summary>
		static void n_Log_Lcom_vk_api_sdk_utils_log_Logger_LogLevel_Ljava_lang_String_Ljava_lang_Throwable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_level, IntPtr native_msg, IntPtr native_err)
		{
			global::Com.VK.Api.Sdk.Utils.Log.ILogger __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.Log.ILogger> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel level = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel> (native_level, JniHandleOwnership.DoNotTransfer);
			string msg = JNIEnv.GetString (native_msg, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable err = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_err, JniHandleOwnership.DoNotTransfer);
			__this.Log (level, msg, err);
		}
#pragma warning restore 0169

		IntPtr id_log_Lcom_vk_api_sdk_utils_log_Logger_LogLevel_Ljava_lang_String_Ljava_lang_Throwable_;
		public unsafe void Log (global::Com.VK.Api.Sdk.Utils.Log.LoggerLogLevel level, string msg, global::Java.Lang.Throwable err)
		{
			if (id_log_Lcom_vk_api_sdk_utils_log_Logger_LogLevel_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_log_Lcom_vk_api_sdk_utils_log_Logger_LogLevel_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "log", "(Lcom/vk/api/sdk/utils/log/Logger$LogLevel;Ljava/lang/String;Ljava/lang/Throwable;)V");
			// msg becomes a new Java string, the only local reference this method creates; level
			// and err pass their existing handles.
			IntPtr native_msg = JNIEnv.NewString (msg);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (level);
			__args [1] = new JValue (native_msg);
			__args [2] = new JValue (err);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_log_Lcom_vk_api_sdk_utils_log_Logger_LogLevel_Ljava_lang_String_Ljava_lang_Throwable_, __args);
			JNIEnv.DeleteLocalRef (native_msg);
		}

		/// <summary>
		/// Resolved when the type initializes, before any constructor can run, because Validate
		/// depends on it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/vk/api/sdk/utils/log/Logger");
	}
}
