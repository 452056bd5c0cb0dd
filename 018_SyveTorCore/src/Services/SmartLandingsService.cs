/*
 * Fetches a smart-landing payload by sending a HEAD request to a URL and reading one response
 * header. Redirects are followed, and the handler and client are created and disposed within each
 * call. The result is the first value of the "lp-action-payload" header, or an empty string on a
 * failed status, a missing header or any exception.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using SyveTor.Core.Logger;

namespace SyveTor.Core.Services
{
    public static class SmartLandingsService
    {
        public static async Task<string> GetSmartLandingParametersForUrl(string url)
        {
            try
            {
                LpLogger.LOG_I("SmartLandingsService.GetSmartLandingParameters(): sending HEAD request.");
                using (var handler = new HttpClientHandler{ AllowAutoRedirect = true })
                using (var httpClient = new HttpClient(handler))
                {
                    // A request that exceeds five seconds throws, and the catch below turns that
                    // into an empty result.
                    httpClient.Timeout = TimeSpan.FromSeconds(5);
                    var request = new HttpRequestMessage(HttpMethod.Head, url);
                    var response = await httpClient.SendAsync(request);

                    if (response.IsSuccessStatusCode)
                    {
                        LpLogger.LOG_I("SmartLandingsService.GetSmartLandingParameters(): Request to " + url + " was successful.");
                        // Only response headers are scanned; content headers live in a separate
                        // collection.
                        foreach (var header in response.Headers)
                        {
                            LpLogger.LOG_D("SmartLandingsService.GetSmartLandingParameters(): Header = " + header.Key.ToLower());
                            // Lowercasing makes the header name match regardless of case, for
                            // example "LP-Action-Payload".
                            if (header.Key.ToLower() == "lp-action-payload")
                            {
                                return header.Value.First() ?? string.Empty;
                            }
                        }
                    }
                    else
                    {
                        LpLogger.LOG_I($"SmartLandingsService.GetSmartLandingParameters(): HEAD request faled with status code: {response.StatusCode}.");
                        return string.Empty;
                    }
                }
            }
            catch (Exception e)
            {
                LpLogger.LOG_W("SmartLandingsService.GetSmartLandingParameters(): HEAD request faled with exception: ", e);
                return string.Empty;
            }

            // Reached when the status succeeded but no matching header was found.
            return string.Empty;
        }
    }
}
