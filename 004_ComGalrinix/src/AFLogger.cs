/*
 * Exposes the Java class com/galrinix/AFLogger and its nested enum AFLogger$LogLevel to managed
 * code as bindings that forward every call through JNI. Each class keeps one static JniPeerMembers
 * table, built from the Java type name and the managed type. Every property and method looks up
 * its Java member in that table with a "name.signature" key. Static wrappers turn managed strings
 * into JNI local references and pack arguments into a stack-allocated JniArgumentValue array. They
 * then invoke the Java method and release the references in a finally block, while returned Java
 * objects are wrapped by GetObject or JNIEnv.GetArray.
 */
using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Galrinix {
	/// <summary>
	/// DoNotGenerateAcw=true marks this as a binding to an existing Java class, so no Android
	/// callable wrapper is generated for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/galrinix/AFLogger", DoNotGenerateAcw=true)]
	public sealed class AFLogger : global::Java.Lang.Object {
		/// <summary>
		/// This returns the JNI class handle that the static member table has cached for
		/// com/galrinix/AFLogger.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				// Reads the same cached peer type as ThresholdClass, so both return the same
				// handle.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used when wrapping an existing Java reference; transfer says whether the new wrapper
		/// takes over that reference or leaves it with the caller.
		/// </summary>
		internal AFLogger (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AFLogger () : base (
			IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached, so no second Java instance
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The order of these three steps matters: Start creates the Java object through
				// its no-argument ()V constructor, and SetHandle binds it to this wrapper. Finish
				// needs that handle because it receives this.
				JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
				// TransferLocalRef lets the wrapper take over the local reference, so nothing here
				// deletes it.
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		[global::Android.Runtime.Register ("AFInAppEventParameterName", "(Ljava/lang/String;)V", "")]
		public static unsafe void AFInAppEventParameterName (string p0)
		{
			// The Java string is a JNI local reference. The finally deletes it even when the Java
			// call throws, so repeated calls do not exhaust the local reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One slot per Java parameter, in the same order as the signature in the member
				// key.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("AFInAppEventParameterName.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		[global::Android.Runtime.Register ("AFInAppEventParameterName", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public static unsafe void AFInAppEventParameterName (string p0, global::Java.Lang.Throwable p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// A null Throwable is passed as IntPtr.Zero, which Java receives as null;
				// otherwise the wrapper's own handle is passed.
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod ("AFInAppEventParameterName.(Ljava/lang/String;Ljava/lang/Throwable;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p1's managed wrapper reachable until the Java call has returned, so its
				// handle cannot be released while Java still reads the raw pointer.
				GC.KeepAlive (p1);
			}
		}
		/// <summary>
		/// Follows the single-string pattern above; only the member key differs.
		/// </summary>
		[global::Android.Runtime.Register ("AFInAppEventType", "(Ljava/lang/String;)V", "")]
		public static unsafe void AFInAppEventType (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("AFInAppEventType.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		[global::Android.Runtime.Register ("AFKeystoreWrapper", "(Ljava/lang/String;)V", "")]
		public static unsafe void AFKeystoreWrapper (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("AFKeystoreWrapper.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// The member key must match the Java name and signature exactly, or the lookup in _members
		/// fails at call time.
		/// </summary>
		[global::Android.Runtime.Register ("GalriNix2dXConversionCallback", "(Ljava/lang/String;)V", "")]
		public static unsafe void GalriNix2dXConversionCallback (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("GalriNix2dXConversionCallback.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// This void ValueOf belongs to AFLogger and is unrelated to LogLevel.ValueOf, which
		/// returns an enum constant.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)V", "")]
		public static unsafe void ValueOf (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("valueOf.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;Ljava/lang/Throwable;)V", "")]
		public static unsafe void ValueOf (string p0, global::Java.Lang.Throwable p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod ("valueOf.(Ljava/lang/String;Ljava/lang/Throwable;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p1);
			}
		}
		/// <summary>
		/// Values has three overloads, and Java tells them apart only by the signature in each key,
		/// so every wrapper passes its own exact signature.
		/// </summary>
		[global::Android.Runtime.Register ("values", "(Ljava/lang/String;)V", "")]
		public static unsafe void Values (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.StaticMethods.InvokeVoidMethod ("values.(Ljava/lang/String;)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		[global::Android.Runtime.Register ("values", "(Ljava/lang/String;Z)V", "")]
		public static unsafe void Values (string p0, bool p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The bool is passed as a JNI boolean, matching the Z in the signature.
				__args [1] = new JniArgumentValue (p1);
				_members.StaticMethods.InvokeVoidMethod ("values.(Ljava/lang/String;Z)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		/// <summary>
		/// No string is created here, so the finally only keeps p0 alive.
		/// </summary>
		[global::Android.Runtime.Register ("values", "(Ljava/lang/Throwable;)V", "")]
		public static unsafe void Values (global::Java.Lang.Throwable p0)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod ("values.(Ljava/lang/Throwable;)V", __args);
			} finally {
				GC.KeepAlive (p0);
			}
		}
		/// <summary>
		/// Every member of AFLogger reads this table, so it has to exist before any of them runs.
		/// As a static readonly field initializer it is set up before the first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/AFLogger", typeof (AFLogger));

		[global::Android.Runtime.Register ("com/galrinix/AFLogger$LogLevel", DoNotGenerateAcw=true)]
		public sealed class LogLevel : global::Java.Lang.Enum {
			[global::Android.Runtime.Register ("DEBUG")]
			public static global::Com.Galrinix.AFLogger.LogLevel Debug {
				// Reads the Java static field on every access and wraps the returned local
				// reference. TransferLocalRef lets GetObject take over and release that reference.
				get { return global::Java.Lang.Object.GetObject<global::Com.Galrinix.AFLogger.LogLevel> (_members.StaticFields.GetObjectValue ("DEBUG.Lcom/galrinix/AFLogger$LogLevel;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("ERROR")]
			public static global::Com.Galrinix.AFLogger.LogLevel Error {
				get { return global::Java.Lang.Object.GetObject<global::Com.Galrinix.AFLogger.LogLevel> (_members.StaticFields.GetObjectValue ("ERROR.Lcom/galrinix/AFLogger$LogLevel;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("INFO")]
			public static global::Com.Galrinix.AFLogger.LogLevel Info {
				get { return global::Java.Lang.Object.GetObject<global::Com.Galrinix.AFLogger.LogLevel> (_members.StaticFields.GetObjectValue ("INFO.Lcom/galrinix/AFLogger$LogLevel;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("NONE")]
			public static global::Com.Galrinix.AFLogger.LogLevel None {
				get { return global::Java.Lang.Object.GetObject<global::Com.Galrinix.AFLogger.LogLevel> (_members.StaticFields.GetObjectValue ("NONE.Lcom/galrinix/AFLogger$LogLevel;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("VERBOSE")]
			public static global::Com.Galrinix.AFLogger.LogLevel Verbose {
				get { return global::Java.Lang.Object.GetObject<global::Com.Galrinix.AFLogger.LogLevel> (_members.StaticFields.GetObjectValue ("VERBOSE.Lcom/galrinix/AFLogger$LogLevel;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[global::Android.Runtime.Register ("WARNING")]
			public static global::Com.Galrinix.AFLogger.LogLevel Warning {
				get { return global::Java.Lang.Object.GetObject<global::Com.Galrinix.AFLogger.LogLevel> (_members.StaticFields.GetObjectValue ("WARNING.Lcom/galrinix/AFLogger$LogLevel;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			/// <summary>
			/// new hides the class_ref inherited from Java.Lang.Enum, so code inside LogLevel gets
			/// the enum's own class handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
			}
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}
			internal LogLevel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			/// <summary>
			/// Calls getLevel non-virtually on this Java object and returns its int result
			/// unchanged.
			/// </summary>
			public unsafe int Level {
				[global::Android.Runtime.Register ("getLevel", "()I", "")]
				get {
					try {
						 int __ret =  _members.InstanceMethods.InvokeNonvirtualInt32Method ("getLevel.()I", this, null);
						return __ret;
					} finally {
					}
				}
			}
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/galrinix/AFLogger$LogLevel;", "")]
			public static unsafe global::Com.Galrinix.AFLogger.LogLevel ValueOf (string p0)
			{
				IntPtr native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// The Java method returns an object reference, which GetObject wraps as a
					// LogLevel.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/galrinix/AFLogger$LogLevel;", __args);
					// TransferLocalRef passes ownership of the returned reference to the wrapper,
					// so the finally only frees the argument string.
					return global::Java.Lang.Object.GetObject<global::Com.Galrinix.AFLogger.LogLevel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			[global::Android.Runtime.Register ("values", "()[Lcom/galrinix/AFLogger$LogLevel;", "")]
			public static unsafe global::Com.Galrinix.AFLogger.LogLevel[] Values ()
			{
				try {
					var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/galrinix/AFLogger$LogLevel;", null);
					// GetArray converts the Java array into a managed LogLevel[] and, through
					// TransferLocalRef, takes over the array's local reference.
					return (global::Com.Galrinix.AFLogger.LogLevel[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Galrinix.AFLogger.LogLevel));
				} finally {
				}
			}
			/// <summary>
			/// Inside LogLevel this field hides the outer AFLogger._members, so every lookup in the
			/// nested class resolves against the enum's own Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/galrinix/AFLogger$LogLevel", typeof (LogLevel));
		}
	}
}
