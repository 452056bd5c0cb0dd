using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.Maps.Model;

namespace SyveTor.Maps
{
    /// <summary>
    /// Model for Maps module.
    /// </summary>
    [Serializable]
    public class MapsModel : IModuleModel
    {        
        /// <summary>
        /// Fixed cache version for this model; change it whenever stored card data changes shape.
        /// </summary>
        public int CacheVersion => 7;

        /// <summary>
        /// List of <see cref="OutletsCard"/>
        /// </summary>   
        public List<OutletsCard> OutletsCards { get; } = new List<OutletsCard>();
    }
}
