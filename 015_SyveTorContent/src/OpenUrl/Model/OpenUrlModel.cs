/*
 * Serializable list of the open-url cards that OpenUrlModule swaps in, removes and searches.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;

namespace SyveTor.OpenUrl.Model
{
    [Serializable]
    public class OpenUrlModel : IModuleModel
    {
        public int CacheVersion => 1;

        public List<OpenUrlCard> Cards { get; } = new List<OpenUrlCard>();
    }
}
