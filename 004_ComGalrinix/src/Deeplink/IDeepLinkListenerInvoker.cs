/*
 * Bridges the Java interface DeepLinkListener and the managed IDeepLinkListener in both
 * directions. The constructor rejects handles of other types and then keeps a global reference to
 * the object's actual class. The OnDeepLinking partial uses that class to resolve and cache its
 * method ID. For calls coming from native code, the handler builds one cached delegate, and
 * n_OnDeepLinking turns the raw handles back into managed objects before calling the managed
 * listener. Dispose frees the class reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Galrinix.Deeplink
{
    [global::Android.Runtime.RegisterAttribute("com/galrinix/deeplink/DeepLinkListener", DoNotGenerateAcw = true)]
    internal partial class IDeepLinkListenerInvoker : global::Java.Lang.Object, IDeepLinkListener
    {
        static readonly JniPeerMembers _members = new XAPeerMembers("com/galrinix/deeplink/DeepLinkListener", typeof(IDeepLinkListenerInvoker));

        /// <summary>
        /// The interface's own class handle, used only by Validate.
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
            // Per instance: this is the runtime class captured in the constructor, not the
            // interface type.
            get { return class_ref; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        IntPtr class_ref;

        public static IDeepLinkListener? GetObject(IntPtr handle, JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<IDeepLinkListener>(handle, transfer);
        }

        static IntPtr Validate(IntPtr handle)
        {
            // The check runs before the base constructor, so an object of the wrong Java type
            // throws InvalidCastException and never gets a peer.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance(handle), "com.galrinix.deeplink.DeepLinkListener"));
            return handle;
        }

        protected override void Dispose(bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef(this.class_ref);
            // Cleared so that a repeated Dispose does not delete the same global reference twice.
            this.class_ref = IntPtr.Zero;
            base.Dispose(disposing);
        }

        public IDeepLinkListenerInvoker(IntPtr handle, JniHandleOwnership transfer) : base(Validate(handle), transfer)
        {
            // The local class reference dies with the current JNI frame, so it is promoted to a
            // global one kept for the peer's lifetime, and the local one is freed.
            IntPtr local_ref = JNIEnv.GetObjectClass(((global::Java.Lang.Object)this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef(local_ref);
            JNIEnv.DeleteLocalRef(local_ref);
        }

#pragma warning disable 0169

        static global::System.Delegate cb_onDeepLinking_Lcom_galrinix_deeplink_DeepLinkResult_;
#pragma warning restore 0169

        static global::System.Delegate GetOnDeepLinking_Lcom_galrinix_deeplink_DeepLinkResult_Handler()
        {
            if (cb_onDeepLinking_Lcom_galrinix_deeplink_DeepLinkResult_ == null)
                cb_onDeepLinking_Lcom_galrinix_deeplink_DeepLinkResult_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_OnDeepLinking_Lcom_galrinix_deeplink_DeepLinkResult_);
            // The same delegate instance is returned on every later request, which keeps it
            // reachable for native callers.
            return cb_onDeepLinking_Lcom_galrinix_deeplink_DeepLinkResult_;
        }

        static void n_OnDeepLinking_Lcom_galrinix_deeplink_DeepLinkResult_(nint jnienv, nint native__this, nint native_p0)
        {
            IDeepLinkListener __this = global::Java.Lang.Object.GetObject<IDeepLinkListener>(jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
            // The DeepLinkResult handle is borrowed from the native caller, hence DoNotTransfer;
            // the wrapper does not take over that reference.
            DeepLinkResult p0 = global::Java.Lang.Object.GetObject<DeepLinkResult>(native_p0, JniHandleOwnership.DoNotTransfer)!;
            __this.OnDeepLinking(p0);
        }

        /// <summary>
        /// Zero until OnDeepLinking first resolves it against class_ref.
        /// </summary>
        nint id_onDeepLinking_Lcom_galrinix_deeplink_DeepLinkResult_;
    }
}
