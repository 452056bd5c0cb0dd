/*
 * Abstract base of offer buttons: display text, an action string that each subclass reads its own
 * way (uuid, call target, URL), optional process ids, and the click behavior that subclasses
 * supply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Modules;
using SyveTor.Loyalty;
using SyveTor.Partner.Utils;
using SyveTor.Texts;
using SyveTor.Partner;
using SyveTor.Loyalty.Model;

namespace SyveTor.Offer.Model
{
    [Serializable]
    public abstract class OfferButton
    {
        public string Text;
        public string ActionText;
        public List<int> AvailableProcessIds;

        /// <summary>
        /// True only when the partner module reports an active subscription limit and at least one
        /// subscription card still has a present that is not expired; with no subscription cards,
        /// All is true, so this is false.
        /// </summary>
        public bool IsLimitActive
        {
            get
            {
                var loyaltyModule = BaseModule<LoyaltyModule, LoyaltyModel>.Instance;
                if (BaseModule<PartnerModule, PartnerModel>.Instance.IsSubscriptionLimitActive())
                {
                    return !loyaltyModule.SubscriptionCards.All(arg => arg.IsExpiredAllPresents());
                }

                return false;
            }
        }

        public abstract void OnClicked();

        protected OfferButton(string text, string actionText, List<int> availableProcessIds = null)
        {
            Text = text;
            ActionText = actionText;
            AvailableProcessIds = availableProcessIds;
        }
    }
}
