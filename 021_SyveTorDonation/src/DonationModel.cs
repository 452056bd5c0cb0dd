/*
 * Holds the cached donation cards for the module, and DonationModule adds, swaps and removes cards
 * in this list.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.Donation.Model;

namespace SyveTor.Donation
{
    [Serializable]
    public class DonationModel : IModuleModel
    {
        /*  - Свойства  --------------------------------------------------------------------------*/
        public int CacheVersion => 5;

        /// <summary>
        /// The list has only a getter, so callers change it in place and never replace it.
        /// </summary>
        public List<DonationCard> DonationCards { get; } = new List<DonationCard>();
    }
}
