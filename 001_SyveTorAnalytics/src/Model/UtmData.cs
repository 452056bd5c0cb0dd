/*
 * Holds the UTM values plus two flags that link parsing to sync. IsInstalledViaCampaign records
 * whether the last parse came from the register response, and ShouldBeSentInNextSync marks data
 * not yet sent.
 */
using System.Collections.Generic;
using SyveTor.Core.Utils;

namespace SyveTor.Analytics.Model
{
    public enum UtmType
    {
        Source,
        Medium,
        Campaign
    }

    public class UtmData
    {
        public string Source;
        public string Medium;
        public string Campaign;

        public bool IsInstalledViaCampaign;

        public bool ShouldBeSentInNextSync;

        /// <summary>
        /// A new dictionary is built on each call and holds only non-empty values. For example,
        /// Source "mail" with the other two null yields just utm_source.
        /// </summary>
        public Dictionary<object, object> GetUtmParametersDictionary()
        {
            var dictionary = new Dictionary<object, object>();

            if (!Source.IsNullOrEmpty())
            {
                dictionary["utm_source"] = Source;
            }
            if (!Medium.IsNullOrEmpty())
            {
                dictionary["utm_medium"] = Medium;
            }
            if (!Campaign.IsNullOrEmpty())
            {
                dictionary["utm_campaign"] = Campaign;
            }

            return dictionary;
        }
    }
}
