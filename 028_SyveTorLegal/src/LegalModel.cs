using System;
using SyveTor.Core.Modules;
using SyveTor.Legal.Model;

namespace SyveTor.Legal
{
    /// <summary>
    /// Client can get link to legal documents via instance of this class.<br>
    /// Method to get <see cref="LegalModel"/> data is hidden under interface <see cref="IModuleModel"/>
    /// </summary>
    [Serializable]
    public class LegalModel : IModuleModel
    {
        /// <summary>
        /// Version of the cached model layout. Raise it when the serialized fields change, so an
        /// older cache is not read into the new shape.
        /// </summary>
        public int CacheVersion => 9;

        /// <summary>
        /// Returns URL to the privacy policy document
        /// </summary>
        public string PrivacyPolicyUrl { get; set; }

        /// <summary>
        /// Returns URL to the EULA document
        /// </summary>
        public string TermsOfUseUrl { get; set; }

        /// <summary>
        /// Stored as long; the code here only stores these values and never compares them.
        /// </summary>
        public long TermsOfUseVersion { get; set; }
        public long PrivacyPolicyVersion { get; set; }
        public int AgeRating { get; set; }
        public bool RequiredToAcceptEula { get; set; }
        /// <summary>
        /// Read by IsVisibleAgreeButton, so the agree button stays visible while this is false;
        /// CheckAcceptPrivacyPolicy writes it directly.
        /// </summary>
        public bool IsPrivacyPolicyWasAccepted { get; set; }
        public bool IsTermsOfUseWasAccepted { get; set; }
        public bool IsPrivacyPolicyUpdated { get; set; }
        public bool IsTermsOfUseUpdated { get; set; }
        public EulaFlowType EulaFlowType { get; set; }
    }
}
