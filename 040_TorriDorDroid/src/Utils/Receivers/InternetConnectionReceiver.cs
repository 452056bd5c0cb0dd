/*
 * Broadcast receiver that, on each broadcast it gets, asks a new NetworkUtil for a message and
 * writes it to the info log unless it is null or empty.
 */
using Android.Content;
using SyveTor.Core.Logger;

namespace TorriDor.Droid.Utils.Receivers
{
    public class InternetConnectionReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            var connectionUtil = new NetworkUtil();
            var userMessageText = connectionUtil.GetLogMessage();
            var message = userMessageText;
            if (!string.IsNullOrEmpty(message))
            {
                LpLogger.LOG_I(message);
            }
        }
    }
}
