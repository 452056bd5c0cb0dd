/*
 * Turns image download outcomes into log lines and "Image" analytics events. It records request
 * time in 1000 ms buckets on success, and the server, image and failure cause on error. Calls with
 * a null image are ignored.
 */
using SyveTor.Core.Analytics;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Images.Model;
using System;
using System.Collections.Generic;
using FFImageLoading.Exceptions;

namespace SyveTor.Images.Utils
{
    public static class ImageAnalytics
    {
        /// <summary>
        /// requestTime is in milliseconds and is reported bucketed rather than raw.
        /// </summary>
        public static void DownloadSuccess(LPImage image, long requestTime, string url)
        {
            if (image == null) { return; }

            LpLogger.LOG_D("[ImageEngine] download image successfully \nurl: " + url + $"\nrequest_time: {requestTime}");
            LpAnalytics.TrackEvent("Image", new Dictionary<string, string>
            {
                { "Result", "Success" },
                { "Request Time", GetPrettyRequestTime(requestTime) },
                { "Image", image.ImageUrl },
                { "Image Size", image.Size.ToString() },
            });
        }

        /// <summary>
        /// The current server URL is read at report time, before ImageEngineImpl switches servers
        /// after this call.
        /// </summary>
        public static void DownloadError(LPImage image, Exception exception)
        {
            if (image == null) { return; }

            var exceptionParams = new Dictionary<string, string>
            {
                { "Result", "Error" },
                { "Server Error", BaseModule<ImagesModule, ImagesModel>.Instance.CurrentImageServerUrl },
                { "Image Error", image.ImageUrl },
                { "Image Size Error", image.Size.ToString() }
            };

            // An HTTP failure records only its status code; an aggregate failure records its inner
            // message; anything else records its own message.
            if (exception is DownloadHttpStatusCodeException httpstatusException)
            {
                exceptionParams.Add("Status Code", httpstatusException.HttpStatusCode.ToString());
            }
            else if (exception is DownloadAggregateException downloadException && downloadException.InnerException != null)
            {
                exceptionParams.Add("Exception", downloadException.InnerException.Message);
            }
            else
            {
                exceptionParams.Add("Exception", exception.Message);
            }

            LpAnalytics.TrackEvent("Image", exceptionParams);
        }

        /// <summary>
        /// Buckets are lower-inclusive. For example, 999 gives "&lt; 1000" and 2500 gives "2000 -
        /// 3000". Any value of 9000 or more keeps the default "&gt; 10000".
        /// </summary>
        private static string GetPrettyRequestTime(long requestTime)
        {
            var prettyRequestTime = "> 10000";

            if (requestTime < 1000)
            {
                prettyRequestTime = "< 1000";
            }
            else if (requestTime < 2000)
            {
                prettyRequestTime = "1000 - 2000";
            }
            else if (requestTime < 3000)
            {
                prettyRequestTime = "2000 - 3000";
            }
            else if (requestTime < 4000)
            {
                prettyRequestTime = "3000 - 4000";
            }
            else if (requestTime < 5000)
            {
                prettyRequestTime = "4000 - 5000";
            }
            else if (requestTime < 6000)
            {
                prettyRequestTime = "5000 - 6000";
            }
            else if (requestTime < 7000)
            {
                prettyRequestTime = "6000 - 7000";
            }
            else if (requestTime < 8000)
            {
                prettyRequestTime = "7000 - 8000";
            }
            else if (requestTime < 9000)
            {
                prettyRequestTime = "8000 - 9000";
            }

            return prettyRequestTime;
        }
    }
}
