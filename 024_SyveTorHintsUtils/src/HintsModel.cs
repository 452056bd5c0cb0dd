/*
 * Cached state of the hints module: the configured hints and, for each timed hint, when it was
 * last shown, in milliseconds.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.Hints.Model;

namespace SyveTor.Hints
{
    [Serializable]
    public class HintsModel : IModuleModel
    {
        public int CacheVersion => 1;

        /// <summary>
        /// Getter-only: the module clears and refills this list in place and never replaces it.
        /// </summary>
        public List<Hint> Hints { get; } = new List<Hint>();

        /// <summary>
        /// When each hint was last shown, in milliseconds; 0 means never.
        /// </summary>
        public long HintBonusCardOnMainScreenShownTimestamp { get; set; }
        /// <summary>
        /// Set once and never reset, so the first present hint appears at most once.
        /// </summary>
        public long HintMainScreenFirstPresentTimestamp { get; set; }
        public long HintGetPresentComixShownTimestamp { get; set; }
        public long HintUseBonusCardComixShownTimestamp { get; set; }
    }
}
