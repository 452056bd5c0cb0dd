using Android.Support.V4.App;
using SyveTor.Core.UI;
using TorriDor.Droid.Utils.Screencontroller;

namespace TorriDor.Droid.Base.Utils
{
    /// <summary>
    /// Base of the app's dialogs: a dialog fragment that tells which application screen it is.
    /// </summary>
    public abstract class FragmentLifeCycleListener : DialogFragment, IScreenType
    {
        public abstract ApplicationScreenType ScreenType { get; }
    }
}
