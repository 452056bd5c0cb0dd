using System;

namespace SyveTor.Core.Network
{
    /// <summary>
    /// A backend server by its base URL. Every service (XML protocol, legal documents, digital
    /// ordering) is reached under the same base URL.
    /// </summary>
    public class Server
    {
        /// <summary>
        /// The server the app talks to; its address is a setting (the SYVETOR_SERVER_URL
        /// environment variable), by default a server on this machine.
        /// </summary>
        public static readonly Server RELEASE_SERVER =
            new Server(Environment.GetEnvironmentVariable("SYVETOR_SERVER_URL") ?? "http://127.0.0.1:5080");

        public string UrlGet { get; }
        public string UrlPost { get; }

        public Server(string url)
        {
            UrlGet = url.TrimEnd('/');
            UrlPost = UrlGet;
        }

        public string Combine(string path)
        {
            return UrlPost + "/" + path.TrimStart('/');
        }

        /// <summary>
        /// The release server when the URL is empty or is its own, else a server at that URL.
        /// </summary>
        public static Server GetServerByUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url) || url.TrimEnd('/') == RELEASE_SERVER.UrlGet)
            {
                return RELEASE_SERVER;
            }

            return new Server(url);
        }

        private static string CurrentServerUrl => Engine.Instance.Configuration.Server.UrlPost;

        public static string GetLegalServerUrl() => CurrentServerUrl;

        public static string GetDoMenuServerUrl() => CurrentServerUrl;

        public static string GetDOPhoneServerUrl() => CurrentServerUrl;

        /// <summary>
        /// The geocoder's address is a setting too (the SYVETOR_GEOCODER_URL environment
        /// variable), by default the app's server.
        /// </summary>
        public static string GetGeocoderServerUrl() =>
            (Environment.GetEnvironmentVariable("SYVETOR_GEOCODER_URL") ?? CurrentServerUrl).TrimEnd('/');
    }
}
