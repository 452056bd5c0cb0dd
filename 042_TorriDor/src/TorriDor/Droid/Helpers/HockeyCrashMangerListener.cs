/*
 * Configures HockeyApp crash reporting to upload reports automatically with thread details. It
 * fills each report's description, contact and user id from the Engine singleton, and uses fixed
 * marker strings when the engine or its user data are missing. Debug builds also show a toast on
 * the current screen when new crashes are found.
 */
using Android.App;
using Android.Widget;
using HockeyApp.Android;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Utils;

namespace TorriDor.Droid.Helpers
{
    public class HockeyCrashMangerListener : CrashManagerListener
    {
        public const string Key = "YOUR_HOCKEYAPP_APP_ID";

        public const string EngineNull = "Engine null";
        public const string ModelNull = "User null";

        /// <summary>
        /// "0" means unset. UserID uses this value only when the engine or its user is missing.
        /// </summary>
        public string PublicUserId { get; set; } = "0";

        public override bool ShouldAutoUploadCrashes()
        {
            return true;
        }

        public override void OnConfirmedCrashesFound()
        {

        }

        public override void OnNewCrashesFound()
        {
            var engine = Engine.Instance;
            // Only debug builds notify. The toast goes through RunOnUiThread, and nothing is shown
            // if there is no current Activity.
            if (engine.Core.GetBuildMode() == BuildMode.Debug)
            {
                var activity = LpApplication.ScreenController?.Context as Activity;
                activity?.RunOnUiThread(() =>
                {
                    Toast.MakeText(activity, "Sent crash to HockeyApp", ToastLength.Long).Show();
                });
            }
        }

        public override bool IncludeThreadDetails()
        {
            return true;
        }


        public override void OnCrashesSent()
        {
        }

        public override string Description
        {

            get {
                if (Engine.Instance == null)
                    return EngineNull;
                return "";
            }

        }
        public override string Contact
        {
            get
            {
                if (Engine.Instance == null)
                    return EngineNull;

                // Gives ModelNull when no partner is set, otherwise the configuration's partner
                // id.
                if (Engine.Instance.Partner == null)
                    return ModelNull;
                return Engine.Instance.Configuration.PartnerId.ToString();
            }

        }
        public override string UserID
        {
            get
            {
                // With no engine and PublicUserId "42", the result is "42". With no engine and
                // "0", it is EngineNull. With an engine but no user and "0", it is ModelNull. When
                // a user exists, Credentials.PublicId wins even if PublicUserId is set.
                if (Engine.Instance == null || Engine.Instance.User == null)
                {
                    if (PublicUserId != "0")
                        return PublicUserId;

                    if (Engine.Instance == null)
                        return EngineNull;

                    if (Engine.Instance.User == null)
                        return ModelNull;
                }
                
                return Engine.Instance.Credentials.PublicId.ToString();
            }
        }
    }
}
