/*
 * Setting-list helper: true when any setting is named OUTLET_IN_FEEDBACK_REQUIRED, false for a
 * null or empty list.
 */
using System.Collections.Generic;
using System.Linq;
using SyveTor.Partner.Model;

namespace SyveTor.Feedback.Utils
{
    public static class ModuleExtensions
    {
        public static bool IsOutletInFeedbackRequired(this IEnumerable<SpecificSetting> specificSettings)
        {
            return specificSettings?.FirstOrDefault(x => x.Name == "OUTLET_IN_FEEDBACK_REQUIRED") != null;
        }
    }
}
