/*
 * Sends an HTTPS POST with basic credentials and returns the status code with a response text. The
 * blocking connection work runs on a thread-pool task. It installs a default authenticator for the
 * target host and opens a connection that uses TLSSocketFactory. It can add an account header,
 * then reads the status. ReadFromStream turns the success or error stream into a string.
 */
using Java.IO;
using Java.Net;
using Java.Security;
using Javax.Net.Ssl;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Utils
{
    public class TlsSocketRequester
    {
        private class MyAuthenticator : Authenticator
        {
            private string _username;
            private string _password;
            public string Host;
            public MyAuthenticator(string username, string password)
            {
                _username = username;
                _password = password;
            }
            /// <summary>
            /// Credentials are returned only when the challenging host equals Host, ignoring case;
            /// any other host receives null and gets no password.
            /// </summary>
            protected override PasswordAuthentication PasswordAuthentication => string.Equals(RequestingHost, Host, StringComparison.OrdinalIgnoreCase) ? new PasswordAuthentication(_username, _password.ToCharArray()) : null;
        }

        public static async Task<System.Tuple<int, string>> SendRequest(string urlString, string username, string password, string header = "")
        {
            var result = await Task<System.Tuple<int, string>>.Run(() =>
            {
                // Sets the process-wide default authenticator; it answers only challenges from the
                // host of the requested URL.
                Authenticator.SetDefault(new MyAuthenticator(username, password) { Host = new URL(urlString).Host });

                SSLContext sslContext = SSLContext.GetInstance("TLSv1.2");
                sslContext.Init(null, null, null);
                var tlssf = new TLSSocketFactory();
                var conn = (HttpsURLConnection)(new URL(urlString)).OpenConnection();
                conn.SSLSocketFactory = tlssf;
                // DoOutput with the POST method makes the request a POST, and no body is written.
                conn.DoOutput = true;
                conn.RequestMethod = "POST";
                if (!string.IsNullOrWhiteSpace(header))
                {
                    conn.SetRequestProperty("Stripe-Account", header);
                }
                // Reading ResponseCode is what sends the request and waits for the reply.
                var responseCode = (int)conn.ResponseCode;
                // Client errors (400–499) return their error body, or an empty string when there
                // is no error stream.
                if (responseCode > 399 && responseCode < 500)
                {
                    var errorStream = conn.ErrorStream;
                    var errorResponse = errorStream == null ? string.Empty : ReadFromStream(errorStream);
                    return new Tuple<int, string>(responseCode, errorResponse);
                }
                else if (responseCode != 200)
                {
                    return new Tuple<int, string>(responseCode, string.Empty);
                }
                var response = ReadFromStream(conn.InputStream);
                return new Tuple<int, string>(responseCode, response);
            });
            return result;
        }

        private static string ReadFromStream(System.IO.Stream streamToRead)
        {
            // Characters are decoded as UTF-8 and read one at a time until the stream returns -1
            // at its end.
            var reader = new BufferedReader(new InputStreamReader(streamToRead, "utf-8"));
            int c;
            StringBuilder Response = new StringBuilder();
            while ((c = reader.Read()) != -1)
            {
                Response.Append((char)c);
            }
            reader.Close();
            return Response.ToString();
        }
    }
}
