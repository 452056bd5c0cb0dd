// Stands in for the Galrinix SDK binding classes that 004_ComGalrinix uses and no file of it
// declares: the listener interfaces its invokers implement and the DeepLink class. Compiled into
// the app assembly (TorriDor.Droid) beside 004.
using System;
using Android.Runtime;

namespace Com.Galrinix.Attribution
{
	[Register ("com/galrinix/attribution/GalriNixRequestListener", "", "Com.Galrinix.Attribution.IGalriNixRequestListenerInvoker")]
	public interface IGalriNixRequestListener : IJavaObject
	{
		void OnError (int p0, string p1);
		void OnSuccess ();
	}
}

namespace Com.Galrinix.Deeplink
{
	[Register ("com/galrinix/deeplink/DeepLinkListener", "", "Com.Galrinix.Deeplink.IDeepLinkListenerInvoker")]
	public interface IDeepLinkListener : IJavaObject
	{
		void OnDeepLinking (DeepLinkResult p0);
	}

	[Register ("com/galrinix/deeplink/DeepLink", DoNotGenerateAcw = true)]
	public sealed class DeepLink : Java.Lang.Object
	{
		DeepLink (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
