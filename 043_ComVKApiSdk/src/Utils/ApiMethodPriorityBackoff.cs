/*
 * Wraps a Java object that implements the ApiMethodPriorityBackoff interface so managed code can
 * call it. It also holds the static callbacks the runtime uses when Java calls into a managed
 * implementation of the same interface. Construction checks the handle against the interface class
 * and keeps the object's concrete Java class as a global reference, which every outgoing call uses
 * to look up its method ID. Each Java method has two routes. A public member resolves the method
 * ID once, marshals the arguments and calls through JNI. A static n_ callback, reached through a
 * lazily built delegate, finds the managed peer and forwards the call to it.
 */
using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Utils {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.vk.api.sdk.utils']/interface[@name='ApiMethodPriorityBackoff']"
	[Register ("com/vk/api/sdk/utils/ApiMethodPriorityBackoff", DoNotGenerateAcw=true)]
	internal class IApiMethodPriorityBackoffInvoker : Java.Lang.Object, global::Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoff {

		/// <summary>
		/// Looked up once, when the type is first used. Only Validate reads it, to check that an
		/// incoming handle implements the interface.
		/// </summary>
		static readonly IntPtr java_class_ref = JNIEnv.FindClass ("com/vk/api/sdk/utils/ApiMethodPriorityBackoff");

		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IApiMethodPriorityBackoffInvoker); }
		}

		/// <summary>
		/// Returns the managed peer already registered for the handle, or creates one. The transfer
		/// value says whether the caller's JNI reference is taken over.
		/// </summary>
		public static new global::Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoff GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoff> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle. A handle of the wrong Java type
		/// fails with InvalidCastException naming both its actual class and the interface, so no
		/// wrapper is ever built around it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.vk.api.sdk.utils.ApiMethodPriorityBackoff"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference made in the constructor. Zeroing the field makes a
		/// repeated Dispose skip the delete, so the reference is never freed twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is only valid in the current JNI frame. It
		/// is promoted to a global reference held in class_ref for later method lookups, and then
		/// the local one is freed.
		/// </summary>
		public IApiMethodPriorityBackoffInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_isActive;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-managed delegate on first request and reuses it afterwards. The
		/// marshal type matches the ()Z signature: env and this pointers in, boolean out.
		/// </summary>
		static Delegate GetIsActiveHandler ()
		{
			if (cb_isActive == null)
				cb_isActive = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsActive);
			return cb_isActive;
		}

		/// <summary>
		/// Finds the managed object behind the Java this pointer without taking ownership of the
		/// reference, then reads its IsActive property.
		/// </summary>
		static bool n_IsActive (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoff __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoff> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsActive;
		}
#pragma warning restore 0169

		IntPtr id_isActive;
		public bool IsActive {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils']/interface[@name='ApiMethodPriorityBackoff']/method[@name='isActive' and count(parameter)=0]"
			get {
				// The method ID is resolved on the first call and cached in this instance, because
				// it depends on the per-instance class_ref.
				if (id_isActive == IntPtr.Zero)
					id_isActive = JNIEnv.GetMethodID (class_ref, "isActive", "()Z");
				return JNIEnv.CallBooleanMethod  (Handle, id_isActive);
			}
		}

		static Delegate cb_clear;
#pragma warning disable 0169
		static Delegate GetClearHandler ()
		{
			if (cb_clear == null)
				cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
			return cb_clear;
		}

		/// <summary>
		/// Same forwarding as n_IsActive, for the void clear() method.
		/// </summary>
		static void n_Clear (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoff __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoff> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Clear ();
		}
#pragma warning restore 0169

		IntPtr id_clear;
		public void Clear ()
		{
			if (id_clear == IntPtr.Zero)
				id_clear = JNIEnv.GetMethodID (class_ref, "clear", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_clear);
		}

		static Delegate cb_newId;
#pragma warning disable 0169
		static Delegate GetNewIdHandler ()
		{
			if (cb_newId == null)
				cb_newId = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_NewId);
			return cb_newId;
		}

		/// <summary>
		/// Forwards newId() to the managed implementation and returns its int to Java unchanged.
		/// </summary>
		static int n_NewId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoff __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoff> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NewId ();
		}
#pragma warning restore 0169

		IntPtr id_newId;
		public int NewId ()
		{
			if (id_newId == IntPtr.Zero)
				id_newId = JNIEnv.GetMethodID (class_ref, "newId", "()I");
			return JNIEnv.CallIntMethod  (Handle, id_newId);
		}

		static Delegate cb_processMethod_ILjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetProcessMethod_ILjava_lang_String_Handler ()
		{
			if (cb_processMethod_ILjava_lang_String_ == null)
				cb_processMethod_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPIL_V) n_ProcessMethod_ILjava_lang_String_);
			return cb_processMethod_ILjava_lang_String_;
		}

		/// <summary>
		/// Converts the Java string without releasing the caller's reference. The null-forgiving
		/// operator passes the result through as is, so a null Java string reaches ProcessMethod as
		/// null.
		/// </summary>
		static void n_ProcessMethod_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int clientId, IntPtr native_methodName)
		{
			global::Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoff __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoff> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? methodName = JNIEnv.GetString (native_methodName, JniHandleOwnership.DoNotTransfer);
			__this.ProcessMethod (clientId, methodName!);
		}
#pragma warning restore 0169

		IntPtr id_processMethod_ILjava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils']/interface[@name='ApiMethodPriorityBackoff']/method[@name='processMethod' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		public unsafe void ProcessMethod (int clientId, string methodName)
		{
			if (id_processMethod_ILjava_lang_String_ == IntPtr.Zero)
				id_processMethod_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "processMethod", "(ILjava/lang/String;)V");
			// NewString creates a JNI local reference, which is deleted after the call. The two
			// JValue slots follow the (int, String) order of the signature: with clientId 7, slot
			// 0 holds 7 and slot 1 holds the string handle.
			IntPtr native_methodName = JNIEnv.NewString (methodName);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (clientId);
			__args [1] = new JValue (native_methodName);
			JNIEnv.CallVoidMethod  (Handle, id_processMethod_ILjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_methodName);
		}

		static Delegate cb_shouldWait_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetShouldWait_Ljava_lang_String_Handler ()
		{
			if (cb_shouldWait_Ljava_lang_String_ == null)
				cb_shouldWait_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_ShouldWait_Ljava_lang_String_);
			return cb_shouldWait_Ljava_lang_String_;
		}

		/// <summary>
		/// Same conversion as n_ProcessMethod, then the managed boolean result is returned to Java.
		/// </summary>
		static bool n_ShouldWait_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_methodName)
		{
			global::Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoff __this = global::Java.Lang.Object.GetObject<global::Com.VK.Api.Sdk.Utils.IApiMethodPriorityBackoff> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? methodName = JNIEnv.GetString (native_methodName, JniHandleOwnership.DoNotTransfer);
			return __this.ShouldWait (methodName!);
		}
#pragma warning restore 0169

		IntPtr id_shouldWait_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.vk.api.sdk.utils']/interface[@name='ApiMethodPriorityBackoff']/method[@name='shouldWait' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		public unsafe bool ShouldWait (string methodName)
		{
			if (id_shouldWait_Ljava_lang_String_ == IntPtr.Zero)
				id_shouldWait_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "shouldWait", "(Ljava/lang/String;)Z");
			IntPtr native_methodName = JNIEnv.NewString (methodName);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_methodName);
			// The result is held in __rm so the string's local reference can be deleted before
			// returning.
			bool __rm = JNIEnv.CallBooleanMethod  (Handle, id_shouldWait_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_methodName);
			return __rm;
		}

	}
}
