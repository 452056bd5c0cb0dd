/*
 * Wraps the Java class DeepLinkResult, whose getters return a DeepLink, an Error and a Status. The
 * public constructor creates a new Java instance, and the protected one wraps an existing
 * reference. DeepLink, GetError and GetStatus call the Java getters virtually. Each getter also
 * has a static n_ entry point and a cached delegate, so a Java-side call on a managed subclass
 * reaches the managed override and gets its result back as a new local reference. Every lookup
 * goes through the static _members table declared at the end.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Galrinix.Deeplink
{
    [global::Android.Runtime.RegisterAttribute("com/galrinix/deeplink/DeepLinkResult", DoNotGenerateAcw = true)]
    public partial class DeepLinkResult : global::Java.Lang.Object
    {
        /// <summary>
        /// Static handle of the Java class, shared by every instance; it is the same value
        /// ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref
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
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer decides whether the new peer takes
        /// over the given reference.
        /// </summary>
        protected DeepLinkResult(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Lcom/galrinix/deeplink/DeepLink;Lcom/galrinix/deeplink/DeepLinkResult$Error;)V", "")]
        public unsafe DeepLinkResult(global::Com.Galrinix.Deeplink.DeepLink? p0, global::Com.Galrinix.Deeplink.DeepLinkResult.Error? p1) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of the Java constructor that takes a DeepLink and an Error and returns
            // void; it selects that constructor for both StartCreateInstance and
            // FinishCreateInstance.
            const string __id = "(Lcom/galrinix/deeplink/DeepLink;Lcom/galrinix/deeplink/DeepLinkResult$Error;)V";

            // Handle is already set when the runtime is building this peer for an existing Java
            // object, so returning here avoids creating a second Java instance.
            if (((global::Java.Lang.Object)this).Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[2];
                // A null argument is passed as a zero handle, which Java receives as null.
                __args[0] = new JniArgumentValue((p0 == null) ? IntPtr.Zero : p0.Handle);
                __args[1] = new JniArgumentValue((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object)p1).Handle);
                // Passing the runtime type rather than DeepLinkResult lets a managed subclass get
                // its own Java counterpart class. The returned local reference is taken over by
                // SetHandle before FinishCreateInstance completes construction for this peer.
                var __r = _members.InstanceMethods.StartCreateInstance(__id, ((object)this).GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // KeepAlive keeps p0 and p1 reachable until the JNI calls are done, so their
                // handles cannot be released by garbage collection mid-call.
                global::System.GC.KeepAlive(p0);
                global::System.GC.KeepAlive(p1);
            }
        }

        static global::System.Delegate? cb_getDeepLink;
#pragma warning disable 0169
        /// <summary>
        /// Creates the delegate for n_GetDeepLink once and keeps it in the static field; this
        /// method's name is the third argument of the getter's Register attribute.
        /// </summary>
        static global::System.Delegate GetGetDeepLinkHandler()
        {
            if (cb_getDeepLink == null)
                cb_getDeepLink = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetDeepLink);
            return cb_getDeepLink;
        }

        static nint n_GetDeepLink(nint jnienv, nint native__this)
        {
            DeepLinkResult __this = global::Java.Lang.Object.GetObject<DeepLinkResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed property may be overridden, and its result is turned into a new local
            // reference for the Java caller.
            return JNIEnv.ToLocalJniHandle(__this.DeepLink);
        }
#pragma warning restore 0169

        public virtual unsafe global::Com.Galrinix.Deeplink.DeepLink? DeepLink
        {
            [Register("getDeepLink", "()Lcom/galrinix/deeplink/DeepLink;", "GetGetDeepLinkHandler")]
            get
            {
                const string __id = "getDeepLink.()Lcom/galrinix/deeplink/DeepLink;";
                try
                {
                    // The call is virtual, so a Java subclass's override of getDeepLink is the one
                    // that runs. The local reference it returns is then owned by the wrapper from
                    // GetObject.
                    var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                    return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.DeepLink>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
                }
                finally
                {
                }
            }
        }

        static global::System.Delegate? cb_getError;
#pragma warning disable 0169
        static global::System.Delegate GetGetErrorHandler()
        {
            if (cb_getError == null)
                cb_getError = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetError);
            return cb_getError;
        }

        static nint n_GetError(nint jnienv, nint native__this)
        {
            DeepLinkResult __this = global::Java.Lang.Object.GetObject<DeepLinkResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Follows the same route as n_GetDeepLink, calling the managed GetError so that a
            // managed override answers the Java call.
            return JNIEnv.ToLocalJniHandle(__this.GetError());
        }
#pragma warning restore 0169

        [Register("getError", "()Lcom/galrinix/deeplink/DeepLinkResult$Error;", "GetGetErrorHandler")]
        public virtual unsafe global::Com.Galrinix.Deeplink.DeepLinkResult.Error? GetError()
        {
            const string __id = "getError.()Lcom/galrinix/deeplink/DeepLinkResult$Error;";
            try
            {
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.DeepLinkResult.Error>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        static global::System.Delegate? cb_getStatus;
#pragma warning disable 0169
        static global::System.Delegate GetGetStatusHandler()
        {
            if (cb_getStatus == null)
                cb_getStatus = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetStatus);
            return cb_getStatus;
        }

        static nint n_GetStatus(nint jnienv, nint native__this)
        {
            DeepLinkResult __this = global::Java.Lang.Object.GetObject<DeepLinkResult>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle(__this.GetStatus());
        }
#pragma warning restore 0169

        [Register("getStatus", "()Lcom/galrinix/deeplink/DeepLinkResult$Status;", "GetGetStatusHandler")]
        public virtual unsafe global::Com.Galrinix.Deeplink.DeepLinkResult.Status? GetStatus()
        {
            const string __id = "getStatus.()Lcom/galrinix/deeplink/DeepLinkResult$Status;";
            try
            {
                // Virtual call of getStatus; the wrapper from GetObject takes ownership of the
                // returned local reference.
                var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.Galrinix.Deeplink.DeepLinkResult.Status>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Declared last but initialized with the other statics before first use; it ties every
        /// lookup in this class to the Java class DeepLinkResult.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/galrinix/deeplink/DeepLinkResult", typeof(DeepLinkResult));
    }
}
