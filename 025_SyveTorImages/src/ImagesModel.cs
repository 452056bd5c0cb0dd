/*
 * Holds the persisted state of ImagesModule: the image server list and which server is current.
 */
using SyveTor.Core.Modules;
using SyveTor.Images.Model;
using System;
using System.Collections.Generic;

namespace SyveTor.Images
{
    [Serializable]
    public class ImagesModel : IModuleModel
    {
        /// <summary>
        /// Fixed at 8 for every instance; it has no setter.
        /// </summary>
        public int CacheVersion => 8;

        public ImageServer CurrentImageServer { get; set; }

        /// <summary>
        /// Get-only, so the list is updated in place with Clear and AddRange rather than replaced.
        /// </summary>
        public List<ImageServer> ImageServers { get; } = new List<ImageServer>();
    }
}
