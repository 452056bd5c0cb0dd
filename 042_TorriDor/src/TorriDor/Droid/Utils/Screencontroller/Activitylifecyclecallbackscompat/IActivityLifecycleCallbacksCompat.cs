/*
 * Mirrors Android's seven activity lifecycle callbacks as a plain interface. Each method takes the
 * Activity, and the create and save-state calls also take the Bundle.
 */
using Android.App;
using Android.OS;

namespace TorriDor.Droid.Utils.Screencontroller.Activitylifecyclecallbackscompat
{
	public interface IActivityLifecycleCallbacksCompat
	{
        void OnActivityCreated(Activity activity, Bundle savedInstanceState);
        void OnActivityDestroyed(Activity activity);
        void OnActivityPaused(Activity activity);
        void OnActivityResumed(Activity activity);
        void OnActivitySaveInstanceState(Activity activity, Bundle outState);
        void OnActivityStarted(Activity activity);
        void OnActivityStopped(Activity activity);
	}
}
