/*
 * Lets managed code call waitBeforeCall on a Java object that implements the backoff interface,
 * and lets Java calls to that method reach the managed interface implementation. The constructor
 * checks the handle's class and keeps a global reference to the object's runtime class. The
 * method-ID lookup uses that reference, and Dispose frees it.
 */
using Android.Runtime;
using Com.VK.Api.Sdk.Utils.Tmr;
using Java.Interop;
using System;

namespace Com.VK.Api.Sdk.Utils.Tmr
{
	[global::Android.Runtime.Register("com/vk/api/sdk/utils/tmr/TooManyRequestLimitBackoff", DoNotGenerateAcw = true)]
	internal class ITooManyRequestLimitBackoffInvoker : global::Java.Lang.Object, ITooManyRequestLimitBackoff
	{
		static IntPtr java_class_ref = JNIEnv.FindClass("com/vk/api/sdk/utils/tmr/TooManyRequestLimitBackoff");

		IntPtr class_ref;

		static Delegate cb_waitBeforeCall_IJ;

		IntPtr id_waitBeforeCall_IJ;

		protected override IntPtr ThresholdClass
		{
			get { return class_ref; }
		}

		protected override Type ThresholdType
		{
			get { return typeof(ITooManyRequestLimitBackoffInvoker); }
		}

		public static ITooManyRequestLimitBackoff GetObject(IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ITooManyRequestLimitBackoff>(handle, transfer);
		}

		static IntPtr Validate(IntPtr handle)
		{
			// Rejects handles whose object doesn't implement the Java interface, before the base
			// constructor takes the handle.
			if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
				throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
					JNIEnv.GetClassNameFromInstance(handle), "com.vk.api.sdk.utils.tmr.TooManyRequestLimitBackoff"));
			return handle;
		}

		protected override void Dispose(bool disposing)
		{
			// Zeroing the reference after deleting it means a second Dispose skips the delete.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef(class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose(disposing);
		}

		public ITooManyRequestLimitBackoffInvoker(IntPtr handle, JniHandleOwnership transfer)
			: base(Validate(handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass(Handle);
			// A global reference outlives the current JNI frame, so the local one can be dropped
			// right away.
			class_ref = JNIEnv.NewGlobalRef(local_ref);
			JNIEnv.DeleteLocalRef(local_ref);
		}

		static Delegate GetWaitBeforeCall_IJHandler()
		{
			// Built once and cached in a static field for all instances.
			if (cb_waitBeforeCall_IJ == null)
				cb_waitBeforeCall_IJ = JNINativeWrapper.CreateDelegate(new _JniMarshal_PPIJ_V(n_WaitBeforeCall_IJ));
			return cb_waitBeforeCall_IJ;
		}

		static void n_WaitBeforeCall_IJ(IntPtr jnienv, IntPtr native__this, int maxRetryCount, long maxRetryTime)
		{
			// The handle is borrowed from the Java caller, so the wrapper doesn't take ownership.
			var __this = global::Java.Lang.Object.GetObject<ITooManyRequestLimitBackoff>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WaitBeforeCall(maxRetryCount, maxRetryTime);
		}

		public unsafe void WaitBeforeCall(int maxRetryCount, long maxRetryTime)
		{
			// Looked up on first call and then reused; "(IJ)V" means an int and a long, returning
			// void.
			if (id_waitBeforeCall_IJ == IntPtr.Zero)
				id_waitBeforeCall_IJ = JNIEnv.GetMethodID(class_ref, "waitBeforeCall", "(IJ)V");
			JValue* __args = stackalloc JValue[2];
			__args[0] = new JValue(maxRetryCount);
			__args[1] = new JValue(maxRetryTime);
			JNIEnv.CallVoidMethod(Handle, id_waitBeforeCall_IJ, __args);
		}
	}
}
