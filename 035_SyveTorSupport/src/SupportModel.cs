/*
 * Serializable model with no data of its own beyond a constant cache version of 7.
 */
using System;
using SyveTor.Core.Modules;

namespace SyveTor.Support {
    [Serializable]
    public class SupportModel : IModuleModel {
        public int CacheVersion => 7;
    }
}
