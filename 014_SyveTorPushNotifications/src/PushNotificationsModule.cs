/*
 * Keeps push notification state in a cached module model and reports it to the server. Each
 * incoming push is added to a saved pending list and then acknowledged with a push-received
 * request. Only a successful reply removes it, so SendAllPushReceives can resend whatever is left.
 * Changes to the device token or the enabled flag are saved and start a standard sync. That sync's
 * request writes the token and any pending subscription change, and its response can overwrite the
 * enabled flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.Sync;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.PushNotifications.Model;
using SyveTor.PushNotifications.Tasks;

namespace SyveTor.PushNotifications
{
    [Serializable]
    public class PushNotificationsModel : IModuleModel
    {
        public int CacheVersion { get { return 7; } }


        public List<LpPushMessage> PushMessages { get; } = new List<LpPushMessage>();

        public bool Enabled { get; set; } = true;

        /// <summary>
        /// Set by SetEnabled and read when the sync request is built; nothing in this module clears
        /// it, so every later standard sync repeats the subscription element.
        /// </summary>
        public bool IsSubscriptionToPushChanged { get; set; }

        public string DeviceToken { get; set; }
    }

    public class PushNotificationsModule : BaseModule<PushNotificationsModule, PushNotificationsModel>, ISyncHandler
    {
        #region public methods

        public override bool Enabled => Model.Enabled;

        public string DeviceToken
        {
            get { return Model.DeviceToken; }
            set
            {
                // An equal token returns early, so re-setting the same value causes no save and no
                // sync.
                if (Model.DeviceToken == value)
                {
                    return;
                }

                Model.DeviceToken = value;
                Save();

                // Sync starts only if the engine is registered; otherwise the token is just stored
                // and goes out with a later sync.
                if (Engine.Instance.IsRegistered())
                {
                    LpLogger.LOG_I("Launching sync because of: Sync after setting a new DeviceToken");
                    Engine.Instance.Sync(SyncType.Standard);
                }
            }
        }

        public async Task<bool> OnPushMessageArrived(string message)
        {
            var lpMessage = new LpPushMessage(message);
            // Saving before the network call keeps the message pending if the acknowledgement
            // fails or the app stops meanwhile.
            Model.PushMessages.Add(lpMessage);
            Save();
            return await OnPushMessageArrived(lpMessage);
        }

        public async Task<bool> OnDetailedPushMessageArrived(string message, string type, long pushId, long ttl, int cardId, string img)
        {
            var lpMessage = new LpPushMessage(message, type, pushId, ttl, cardId, img);
            Model.PushMessages.Add(lpMessage);
            Save();
            return await OnPushMessageArrived(lpMessage);
        }

        public void PushMessageReceivedWhileAppOpened(string message)
        {
            LpLogger.LOG_I("Launching sync because of: Received a push message while app is opened: " + message);
            Engine.Instance.Sync(SyncType.Standard);

            Engine.Instance.UpdateOrdersAndMainScreenIfNeeded(true);
        }

        public async Task SendAllPushReceives()
        {
            // The loop runs over a copy because each successful acknowledgement removes its
            // message from Model.PushMessages; sends run one after another.
            List<LpPushMessage> messages = new List<LpPushMessage>(Model.PushMessages);
            foreach (var message in messages)
            {
                await OnPushMessageArrived(message);
            }
        }

        #endregion

        #region internal methods

        public async Task<bool> OnPushMessageArrived(LpPushMessage lpMessage)
        {
            var response = await new LpTask<PushReceivedResponse>().ExecuteAsync(new PushReceivedRequest(lpMessage));
            // Remove uses reference equality, since LpPushMessage does not override Equals, so it
            // drops the very instance added on arrival.
            if (response.Ok)
            {
                Model.PushMessages.Remove(lpMessage);
                Save();

                Engine.Instance.UpdateOrdersAndMainScreenIfNeeded(false);
            }

            return response.Ok;
        }

        public void SetEnabled(bool enabled)
        {
            Model.Enabled = enabled;
            Model.IsSubscriptionToPushChanged = true;
            Save();

            LpLogger.LOG_I("Launching sync because of: PushNotificationModule.SetEnabled()");
            Engine.Instance.Sync(SyncType.Standard);
        }

        public bool IsUnsubscriptionEnabled()
        {
            return Engine.Instance.IsFeatureActive("unsubscribe-for-push-button");
        }

        #endregion internal methods


        public void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType)
        {
            // If the Minimal or Whole flag is set, nothing is written, even when other flags are
            // combined with it.
            if (syncType.HasFlag(SyncType.Minimal) || syncType.HasFlag(SyncType.Whole))
            {
                return;
            }

            if (Model.IsSubscriptionToPushChanged)
            {
                writer.WriteStartElement("user-changed-subscription-to-push");
                writer.WriteAttributeString("value", Model.Enabled.ToString().ToLower()); //"true" or "false"
                writer.WriteEndElement();
            }

            writer.WriteElementString("device-token", Model.DeviceToken);
        }

        public void ProceedWithSyncResponse(XElement element)
        {
            if (element.Contains("subscription-to-push"))
            {
                string myString = element.GetAttributeValueTag("subscription-to-push");
                // Convert.ToBoolean accepts only "true" or "false" in any case and throws
                // FormatException otherwise; a null string gives false.
                var remoteEnabled = Convert.ToBoolean(myString);

                // The model is saved only when the value differs, and IsSubscriptionToPushChanged
                // is left untouched here.
                if (remoteEnabled != Model.Enabled)
                {
                    Model.Enabled = remoteEnabled;
                    Save();
                }
            }
        }
    }
}
