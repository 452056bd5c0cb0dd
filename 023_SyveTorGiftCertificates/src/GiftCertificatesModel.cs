using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.GiftCertificates.Model;

namespace SyveTor.GiftCertificates
{
    [Serializable]
    public class GiftCertificatesModel : IModuleModel
    {
        public int CacheVersion => 1;

        public List<GiftCertificate> GiftCertificates { get; set; } = new List<GiftCertificate>();

        /// <summary>
        /// Number of the selected certificate; null when none is selected.
        /// </summary>
        public string SelectedNumber { get; set; }
    }
}
