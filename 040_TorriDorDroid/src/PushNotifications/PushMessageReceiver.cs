using Android.App;
using Android.Content;
using SyveTor.Core;
using SyveTor.Core.Messages;

namespace TorriDor.Droid.PushNotifications
{
    /// <summary>
    /// Receives the push messages the platform delivers (their data as string extras): the core
    /// stores each and reports it to the server; while the app is open the message is shown and
    /// the app syncs.
    /// </summary>
    [BroadcastReceiver(Exported = true, Permission = "com.google.android.c2dm.permission.SEND")]
    [IntentFilter(new[] { "com.google.android.c2dm.intent.RECEIVE" })]
    public class PushMessageReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            var message = intent.GetStringExtra("message");
            if (string.IsNullOrEmpty(message))
            {
                return;
            }

            long.TryParse(intent.GetStringExtra("push-id"), out var pushId);
            if (pushId != 0)
            {
                long.TryParse(intent.GetStringExtra("ttl"), out var ttl);
                int.TryParse(intent.GetStringExtra("card-id"), out var cardId);
                LpBackend.OnDetailedPushMessageArrived(message, intent.GetStringExtra("type"), pushId, ttl, cardId, intent.GetStringExtra("img"));
            }
            else
            {
                LpBackend.OnPushMessageArrived(message);
            }

            if (!LpBackend.Instance.IsAppHidden)
            {
                MessagesConstructor.CreateOkMessage(message);
                LpBackend.Instance.PushMessageReceivedWhileAppOpened(message);
            }
        }
    }
}
