/*
 * Routes FFImageLoading's log output into LpLogger with an "[ImageLoader]" prefix. It uses a lower
 * level for download failures that carry an HTTP status or an inner cause.
 */
using System;
using FFImageLoading.Exceptions;
using FFImageLoading.Helpers;
using SyveTor.Core.Logger;

namespace SyveTor.Images
{
    public class ImageLogger : IMiniLogger
    {
        public void Debug(string message)
        {
            LpLogger.LOG_D($"[ImageLoader] {message}");
        }

        public void Error(string errorMessage)
        {
            LpLogger.LOG_W($"[ImageLoader] {errorMessage}");
        }

        public void Error(string errorMessage, Exception ex)
        {
            // HTTP status failures become warnings showing the status code but not the exception.
            if (ex is DownloadHttpStatusCodeException httpstatusException)
            {
                LpLogger.LOG_W($"[ImageLoader] {httpstatusException.HttpStatusCode} {errorMessage}");
            }
            else if (ex is DownloadAggregateException downloadException && downloadException.InnerException != null)
            {
                // For an aggregate download failure, the inner exception's message replaces
                // errorMessage; any other exception is logged at error level.
                LpLogger.LOG_W($"[ImageLoader] {downloadException.InnerException.Message}", ex);
            }
            else
            {
                LpLogger.LOG_E($"[ImageLoader] {errorMessage}", ex);
            }
        }
    }
}
