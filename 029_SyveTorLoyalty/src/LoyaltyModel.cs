/*
 * Holds loyalty state as a serializable, behavior-free model implementing IModuleModel: get-only
 * lists filled in place, card objects, and assorted timestamps, flags and strings.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty
{
    [Serializable]
    public class LoyaltyModel : IModuleModel
    {
        /// <summary>
        /// Expression-bodied, so every instance reports 14 without storing it in a field.
        /// </summary>
        public int CacheVersion => 14;

        public long BonusCardValidationScreenShownTimestamp { get; set; }

        /// <summary>
        /// These lists have no setter, so callers change the existing instance's items, and a new
        /// model starts with each list empty rather than null.
        /// </summary>
        public List<Pending> Pendings { get; } = new List<Pending>();
        public List<Discount> Discounts { get; } = new List<Discount>();
        public List<Balance> Balances { get; } = new List<Balance>();
        public List<Present> Presents { get; } = new List<Present>();
        public List<SubscriptionCard> SubscriptionCards { get; } = new List<SubscriptionCard>();

        public string TextToShowWithDigitalCode { get; set; }

        public string SecurePointsAmount { get; set; }

        /// <summary>
        /// Unlike the lists, these card references stay null until assigned.
        /// </summary>
        public BonusCard BonusCard { get; set; }
        public DiscountCard DiscountCard { get; set; }
        public PayWithPointsCard PayWithPointsCard { get; set; }

        public long LastSyncTimestampServer { get; set; }
        public string QrCodePrefix { get; set; }
        public int StartPresentId { get; set; }
        public bool CanUseStartPresentNow { get; set; }
        public string CantUseStartPresentReason { get; set; }

        private bool userValidatedPresent;
        /// <summary>
        /// The accessors only read and write the backing field, so this behaves like the
        /// auto-properties around it.
        /// </summary>
        public bool UserValidatedPresent
        {
            get => userValidatedPresent;
            set => userValidatedPresent = value;
        }

        public bool UserValidatedBonusCard { get; set; }
        /// <summary>
        /// Holds DateTime.MinValue until assigned.
        /// </summary>
        public DateTime LastPresentValidation { get; set; }

        public int GiftsForSubscriptionId { get; set; }
    }
}
