/*
 * Holds one received push notification and the values reported back to the server for it. A plain
 * message carries its text, a SHA-256 hex digest of that text and its arrival time in
 * milliseconds. A detailed message carries a push id plus type, ttl, card and image fields.
 * IsDetailed tells the two apart by a non-zero push id.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using SyveTor.Core;
using SyveTor.Core.Utils;

namespace SyveTor.PushNotifications.Model
{
    [Serializable]
    public class LpPushMessage
    {
        public string Hash { get; }
        public long Timestamp { get; }
        public string Message { get; }
        public int Build { get; }

        public long PushId { get; }
        private readonly string type;
        private readonly long ttl;
        private readonly int cardId;
        private readonly string img;

        public LpPushMessage(string message)
        {
            Message = message;
            Build = Engine.Instance.Platform.AppBuild;
            Hash = GetMessageHash();
            Timestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.Now);
        }

        public LpPushMessage(string message,string type, long pushId, long ttl, int cardId, string img)
        {
            Message = message;
            Build = Engine.Instance.Platform.AppBuild;
            this.type = type;
            this.PushId = pushId;
            this.ttl = ttl;
            this.cardId = cardId;
            this.img = img;
        }

        private string GetMessageHash()
        {
            var bytes = Encoding.UTF8.GetBytes(Message);
            var sha256Managed = new SHA256Managed();
            // Each digest byte adds two lowercase hex digits, so the hash is always 64 characters;
            // for example, byte 10 appends "0a".
            return sha256Managed.ComputeHash(bytes).Aggregate(string.Empty, (current, x) => current + $"{x:x2}");
        }

        public bool IsDetailed()
        {
            return PushId != 0; //"mesage" is NOT the same as "message with push-id", even if they both contain message in it. Don't forget this
        }
    }
}
