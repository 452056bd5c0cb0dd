using Android.OS;
using Android.Views;
using SyveTor.Core;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;
using TorriDor.Droid.Base.Screencontroller;
using TorriDor.Droid.Base.Screencontroller.ScreenAction;
using TorriDor.Droid.Utils.Screencontroller;
using Fragment = Android.Support.V4.App.Fragment;

namespace TorriDor.Droid.Base.Screens
{
    /// <summary>
    /// A screen of the root activity: inflates its layout, sets up its views and the action it was
    /// opened with, and reports its screen type while it is shown.
    /// </summary>
    public abstract class RootScreenFragment : Fragment, IScreenType
    {
        protected abstract int LayoutResource { get; }

        public virtual ApplicationScreenType ScreenType => ApplicationScreenType.Default;

        public virtual int StatusBarColor => Resource.Color.circuit_primary;

        /// <summary>
        /// Screens that need the engine are closed when it is not loaded (the process was
        /// restarted and the backend has not loaded yet).
        /// </summary>
        public virtual bool CanLoadWithoutBackend => false;

        protected virtual void SetupView(View view)
        {
        }

        protected virtual void SetupAction(BundleAction bundleAction)
        {
        }

        /// <summary>
        /// Shows the error of the screen's text field; false when the screen has none.
        /// </summary>
        public virtual bool ShowTextFieldError(string errorText)
        {
            return false;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(LayoutResource, container, false);
            SetupView(view);
            if (Arguments != null)
            {
                SetupAction(Arguments.ToBundleAction());
            }

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            if (!CanLoadWithoutBackend && (Engine.Instance == null || Engine.Instance.EngineState == EngineState.Uninitialized))
            {
                Activity?.Finish();
                return;
            }

            if (ScreenController.Instance != null)
            {
                ScreenController.Instance.CurrentScreenType = ScreenType;
            }
        }
    }
}
