/*
 * Serializable description of an update, with its type, version string, build number and URL,
 * carried inside ForceUpdateException.
 */
using System;

namespace SyveTor.Core.Model
{
    [Serializable]
    public class UpdateInfo
    {
        public UpdateType UpdateType;
        public string UpdateVersion;
        public int UpdateBuild;
        public string UpdateUrl;
    
        public UpdateInfo(UpdateType updateType, string updateVersion, int updateBuild, string updateUrl)
        {
            UpdateType = updateType;
            UpdateVersion = updateVersion;
            UpdateBuild = updateBuild;
            UpdateUrl = updateUrl;
        }
    }
}
