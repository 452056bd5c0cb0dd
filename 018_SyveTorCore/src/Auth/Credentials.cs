/*
 * Holds the signed-in identity; setting PublicId also pushes the new value to LpAnalytics as user
 * info.
 */
using System;
using SyveTor.Core.Analytics;

namespace SyveTor.Core.Auth
{
    [Serializable]
    public class Credentials
    {
        public int PublicId {
            get => _publicId;
            set {
                _publicId = value;
                LpAnalytics.SetUserInfo(_publicId);
            }
        }
        public string ClientId { get; set; }

        private int _publicId;
    }
}
