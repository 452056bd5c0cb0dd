using SyveTor.Core.Modules;
using SyveTor.Core.Utils;
using SyveTor.Partner.Model;
using System;

namespace SyveTor.Backend
{
    /// <summary>
    /// Serializable so the module model can be persisted between launches;
    /// SelectedAuthorizationType is the only field carried.
    /// </summary>
    [Serializable]
    public class BackendModel : IModuleModel
    {
        /// <summary>
        /// Stays Nothing until SetSelectedAuthorizationType is called on the module.
        /// </summary>
        public LpAuthorizationType SelectedAuthorizationType = LpAuthorizationType.Nothing;

        /// <summary>
        /// Fixed at 9 for this model shape.
        /// </summary>
        public int CacheVersion { get { return 9; } }
    }
}
