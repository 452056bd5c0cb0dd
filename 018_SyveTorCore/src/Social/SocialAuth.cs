using System.Collections.Generic;
using System.Text.RegularExpressions;
using SyveTor.Core.Model;
using SyveTor.InviteFriend.Model;
using SyveTor.User;

namespace SyveTor.Core.Social
{
    /// <summary>
    /// Sign-in to a social network inside the app's web view: the network's sign-in page (on the
    /// app's server, under /social/{network}/authorize) and the token or code it hands back in
    /// the address it redirects to.
    /// </summary>
    public static class SocialAuth
    {
        private static readonly Dictionary<SocialNetworkType, string> Tokens = new Dictionary<SocialNetworkType, string>();

        internal static string AuthorizeUri(string network) => Engine.Instance.Configuration.Server.Combine("social/" + network + "/authorize");

        /// <summary>
        /// A parameter of the address's query or fragment, or null.
        /// </summary>
        internal static string GetParameter(string url, string name)
        {
            var match = Regex.Match(url ?? "", "[?#&]" + name + "=([^&#]*)");
            return match.Success ? System.Uri.UnescapeDataString(match.Groups[1].Value) : null;
        }

        public static void AddSocialToken(this UserModule user, SocialNetworkType type, string token)
        {
            Tokens[type] = token;
        }
    }

    public static class BelmemexAuth
    {
        public static string AuthorizeUri() => SocialAuth.AuthorizeUri("belmemex");

        public static string GetAccessToken(string url) => SocialAuth.GetParameter(url, "access_token");
    }

    public static class FacebookAuth
    {
        public static string AuthorizeUri() => SocialAuth.AuthorizeUri("facebook");

        public static string GetAccessToken(string url) => SocialAuth.GetParameter(url, "access_token");
    }

    public static class InstagramUtils
    {
        public static string AuthorizeUri() => SocialAuth.AuthorizeUri("instagram");

        public static string GetAccessToken(string url) => SocialAuth.GetParameter(url, "access_token");
    }

    /// <summary>
    /// Odnoklassniki hands back a code, not a token.
    /// </summary>
    public static class OdnoklassnikiAuth
    {
        public static string AuthorizeUri => SocialAuth.AuthorizeUri("odnoklassniki");

        public static bool GetCodeOK { get; private set; }

        public static bool ContainsCode(string url) => SocialAuth.GetParameter(url, "code") != null;

        public static string GetCode(string url, InviteFriendCard card)
        {
            GetCodeOK = true;
            return SocialAuth.GetParameter(url, "code");
        }
    }

    /// <summary>
    /// A text with its link, as posted on a wall.
    /// </summary>
    public class SocialMessage
    {
        public string Message { get; }
        public string Url { get; }

        public SocialMessage(string message, string url)
        {
            Message = message;
            Url = url;
        }
    }
}
