/*
 * Static build settings read across the app: display name, build mode, partner id, default
 * language, build and application versions, protocol version, and the server URL.
 */
using SyveTor.Core.Network;
using SyveTor.Core.Utils;
using Newtonsoft.Json;

namespace SyveTor.Shared
{
	public class Configuration
	{
        public static string ApplicationName = "Demo Diner";

		public static BuildMode BuildMode = BuildMode.Release;

        //Static partner information
        public static int PartnerId { get { return 1748; } }

        #region Configuration for specific partner
        public static int DefaultLanguageId { get { return 1; } }

        public static int BuildVersion { get { return 1093102; } }

        public static string ApplicationVersion { get { return "109.31.02"; } }

        public static string ProtocolVersion
        {
            get { return "9"; }
        }

        public static string ServerUrl
        {
            // The URL always comes from Server.RELEASE_SERVER, whatever BuildMode is set to.
            get { return Server.RELEASE_SERVER.UrlGet; }
        }
        #endregion
	}
}
