using Android.Runtime;

namespace Com.Galrinix.Deeplink {
	partial class DeepLinkResult {
	}
}
