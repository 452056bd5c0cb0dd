/*
 * Lets managed code call a Java object that implements the request listener interface, and gives
 * native code managed entry points for the same two methods. The constructor checks the Java
 * object's type and then keeps a global reference to its actual class. OnError and OnSuccess, in
 * the partial file, resolve their method IDs against that class. In the other direction, each
 * static Get…Handler builds a delegate once and caches it, and its n_ method turns the raw JNI
 * handles into managed values before calling the managed listener. Dispose releases the class
 * reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Galrinix.Attribution
{
    [global::Android.Runtime.RegisterAttribute("com/galrinix/attribution/GalriNixRequestListener", DoNotGenerateAcw = true)]
    internal partial class IGalriNixRequestListenerInvoker : global::Java.Lang.Object, IGalriNixRequestListener
    {
        /// <summary>
        /// Wraps a Java object that implements GalriNixRequestListener so managed code can call it
        /// through the interface.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/galrinix/attribution/GalriNixRequestListener", typeof(IGalriNixRequestListenerInvoker));

        /// <summary>
        /// Handle of the Java interface type itself, unlike class_ref, which is the runtime class
        /// of the wrapped object; only Validate uses it.
        /// </summary>
        static IntPtr java_class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            // Returns the wrapped object's own class, so it is zero before the constructor body
            // runs and again after Dispose.
            get { return class_ref; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference created in the constructor and released in Dispose; both OnError and
        /// OnSuccess resolve their method IDs against it.
        /// </summary>
        IntPtr class_ref;

        public static IGalriNixRequestListener? GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IGalriNixRequestListener>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // Validate runs as the base-constructor argument, so a handle whose object does not
            // implement the Java interface throws InvalidCastException before any peer is built.
            // The message names the object's actual Java class.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "com.galrinix.attribution.GalriNixRequestListener"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            // Zeroing the field after the delete makes a second Dispose skip the delete, so the
            // same global reference is not freed twice.
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IGalriNixRequestListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // GetObjectClass returns a local reference that is only valid in the current JNI
            // frame, so it is promoted to a global reference and the local one is freed at once.
            IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

#pragma warning disable 0169

        static global::System.Delegate cb_onError_ILjava_lang_String_;
#pragma warning restore 0169

        /// <summary>
        /// Builds the JNI-callable delegate on first request and keeps it in the static field, so
        /// one delegate stays reachable for later native calls.
        /// </summary>
        static global::System.Delegate GetOnError_ILjava_lang_String_Handler()
        {
            if (cb_onError_ILjava_lang_String_ == null)
                cb_onError_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPIL_V)n_OnError_ILjava_lang_String_);
            return cb_onError_ILjava_lang_String_;
        }

        static void n_OnError_ILjava_lang_String_(nint jnienv, nint native__this, int p0, nint native_p1)
        {
            // DoNotTransfer is used because the handles arrive from a native call and stay owned
            // by the caller. The Java string is converted to a managed string before the managed
            // OnError runs.
            IGalriNixRequestListener __this = global::Java.Lang.Object.GetObject<IGalriNixRequestListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            string? p1 = JNIEnv.GetString(native_p1, JniHandleOwnership.DoNotTransfer);
            __this.OnError(p0, p1);
        }

        /// <summary>
        /// Cached JNI method ID for onError; zero means it has not been resolved yet, and OnError
        /// fills it on first use.
        /// </summary>
        nint id_onError_ILjava_lang_String_;

#pragma warning disable 0169

        static global::System.Delegate cb_onSuccess;
#pragma warning restore 0169

        static global::System.Delegate GetOnSuccessHandler()
        {
            if (cb_onSuccess == null)
                cb_onSuccess = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_V)n_OnSuccess);
            return cb_onSuccess;
        }

        static void n_OnSuccess(nint jnienv, nint native__this)
        {
            IGalriNixRequestListener __this = global::Java.Lang.Object.GetObject<IGalriNixRequestListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            __this.OnSuccess();
        }

        nint id_onSuccess;
    }
}
