/*
 * Holds the module's serializable state: the held card, the user's progress values and level id,
 * the V2 flag and tier data, and the last saved progress value.
 */
using System;
using SyveTor.Core.Modules;
using SyveTor.Core.Logger;
using SyveTor.Core.UI;
using SyveTor.Core.Sync;
using SyveTor.Content;
using SyveTor.Core.Tasks;
using SyveTor.Partner;
using SyveTor.TieredLoyalty.Model;
using SyveTor.Core;
using SyveTor.Texts;
using SyveTor.Content.Model;

namespace SyveTor.TieredLoyalty
{
    [Serializable]
    public class TieredLoyaltyModel : IModuleModel
    {
        public int CacheVersion { get { return 8; } }


        public TieredLoyaltyCard Card { get; set; }
        public int CurrentValue { get; set; }
        public int CurrentLevelId { get; set; }
        public int ToNextLevelRemaining { get; set; }
        public String ToNextLevelDescription { get; set; }
        public bool IsTieredLoyaltyV2Enabled { get; set; }
        public TieredLoyaltyV2Data TierV2Data { get; set; }

        /// <summary>
        /// UpdateLastProgressSaved sets this value and saves right away.
        /// </summary>
        public float LastProgressSaved { get; set; }
    }
}
