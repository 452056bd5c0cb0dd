using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.MakeCall.Model;

namespace SyveTor.MakeCall
{
    /// <summary>
    /// Модель с картами обратной связи.
    /// </summary>
    [Serializable]
    public class MakeCallModel : IModuleModel
    {
        /// <inheritdoc />
        public int CacheVersion => 7;

        /// <summary>
        /// Карты обратной связи.
        /// </summary>
        public List<MakeCallCard> MakeCallCards { get; } = new List<MakeCallCard>();
    }
}
