/*
 * Adapts a C# callback to Glide's request listener. The callback gets true when the image is
 * loaded and false when loading fails.
 */
using System;
using Com.Bumptech.Glide.Request;
using Com.Bumptech.Glide.Request.Target;

namespace TorriDor.Droid.Helpers
{
    /// <summary>
    /// Tells the image loader's caller whether Glide showed the image (true) or failed (false).
    /// </summary>
    public class RequestListener : Java.Lang.Object, IRequestListener
    {
        private readonly Action<bool> _resultAction;

        public RequestListener(Action<bool> resultAction)
        {
            _resultAction = resultAction;
        }

        public bool OnException(Java.Lang.Exception e, Java.Lang.Object model, ITarget target, bool isFirstResource)
        {
            _resultAction(false);
            return false;
        }

        public bool OnResourceReady(Java.Lang.Object resource, Java.Lang.Object model, ITarget target, bool isFromMemoryCache, bool isFirstResource)
        {
            _resultAction(true);
            // Returning false in both cases leaves Glide to apply the result to the target itself.
            return false;
        }
    }
}
