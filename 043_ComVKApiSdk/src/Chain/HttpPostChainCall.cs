/*
 * Wraps the Java class HttpPostChainCall with only the class-reference plumbing and a protected
 * constructor that takes a reference, so C# code can wrap an existing Java instance but cannot
 * create one.
 */
using System;
using Android.Runtime;

namespace Com.VK.Api.Sdk.Chain {
	[global::Android.Runtime.RegisterAttribute ("com/vk/api/sdk/chain/HttpPostChainCall", DoNotGenerateAcw=true)]
	public class HttpPostChainCall : global::Java.Lang.Object {

		internal new static nint java_class_handle;
		internal new static nint class_ref {
			get {
				return JNIEnv.FindClass ("com/vk/api/sdk/chain/HttpPostChainCall", ref java_class_handle);
			}
		}

		protected override nint ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (HttpPostChainCall); }
		}

		protected HttpPostChainCall (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}
