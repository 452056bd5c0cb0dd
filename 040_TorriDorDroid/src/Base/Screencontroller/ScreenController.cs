using Android.App;
using Android.Content;
using Android.OS;
using SyveTor.Core.UI;
using TorriDor.Droid.Utils.Screencontroller;
using TorriDor.Droid.Utils.Screencontroller.Activitylifecyclecallbackscompat;

namespace TorriDor.Droid.Base.Screencontroller
{
    /// <summary>
    /// Knows which activity is on the screen: the app's activities hand it their lifecycle. Context
    /// is the resumed activity, else the application; the screen type is the one the shown screen
    /// reports.
    /// </summary>
    public class ScreenController : IActivityLifecycleCallbacksCompat
    {
        private readonly Application _application;
        private Activity _currentActivity;
        private int _startedActivities;

        public static ScreenController Instance { get; private set; }

        public ScreenController(Application application)
        {
            _application = application;
            Instance = this;
        }

        /// <summary>
        /// The activity on the screen, else the last one still alive, else the application.
        /// </summary>
        public Context Context => _currentActivity != null && !_currentActivity.IsFinishing
            ? _currentActivity
            : (Context) _application;

        public Activity CurrentActivity => _currentActivity;

        /// <summary>
        /// True while none of the app's activities is started.
        /// </summary>
        public bool IsAppHidden => _startedActivities <= 0;

        /// <summary>
        /// Set by the screen that shows itself (IScreenType), so a fragment inside an activity can
        /// report its own type.
        /// </summary>
        public ApplicationScreenType CurrentScreenType { get; set; } = ApplicationScreenType.Default;

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
        {
            _currentActivity = activity;
        }

        public void OnActivityStarted(Activity activity)
        {
            _startedActivities++;
        }

        public void OnActivityResumed(Activity activity)
        {
            _currentActivity = activity;
            if (activity is IScreenType screen)
            {
                CurrentScreenType = screen.ScreenType;
            }
        }

        public void OnActivityPaused(Activity activity)
        {
        }

        public void OnActivityStopped(Activity activity)
        {
            _startedActivities--;
        }

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
        {
        }

        public void OnActivityDestroyed(Activity activity)
        {
            if (_currentActivity == activity)
            {
                _currentActivity = null;
            }
        }
    }
}
