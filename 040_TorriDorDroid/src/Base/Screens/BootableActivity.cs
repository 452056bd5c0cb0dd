/*
 * When Android recreates this activity from saved state after the process was killed, the engine
 * is reloaded before subclasses continue their OnCreate. The load blocks until it finishes, so
 * derived activities can use loaded data once base.OnCreate returns.
 */
using System.Threading.Tasks;
using Android.OS;
using Android.Support.V7.App;
using SyveTor.Core;
using SyveTor.Core.Logger;
using TorriDor.Droid.Screens;
using TorriDor.Droid.Utils.Androidextensions;

namespace TorriDor.Droid.Base.Screens
{
    public abstract class BootableActivity : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // A saved bundle together with an unloaded engine marks a restarted process. A fresh
            // launch has a null bundle and skips the reload.
            if (!Engine.Instance.IsLoaded && savedInstanceState != null)
            {
                LpLogger.LOG_I("Load App after killing");
                LoggingCurrentFragments();
                Task.Run(async () => { await Engine.Instance.LoadAllAsync(); }).Wait();
            }
        }

        private void LoggingCurrentFragments()
        {
            if (this is RootActivity)
            {
                // Only the root activity lists its fragments. Each fragment's simple class name
                // goes on its own line of one debug log entry.
                var fragList = this.Fragments<Android.Support.V4.App.Fragment>();
                var value = "";
                foreach (var item in fragList)
                {
                    value += "Fragment: " + item.Class.SimpleName + "\n";
                }
                
                LpLogger.LOG_D(value);
            }
        }
    }
}
