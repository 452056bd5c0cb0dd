/*
 * Checks partner specific settings by name: a setting's mere presence turns a feature on, and a
 * null list means off. The empty-phone-field check can return true only on iOS.
 */
using System.Collections.Generic;
using System.Linq;
using SyveTor.Partner.Model;
using SyveTor.Core;

namespace SyveTor.Surveys.Utils
{
    public static class ModuleExtensions
    {
        public static bool IsNeedToUseCommentFieldLimit(this IEnumerable<SpecificSetting> specificSettings)
        {
            return specificSettings?.FirstOrDefault(x => x.Name == "COMMENT_FIELD_LIMIT") != null;
        }

        public static bool IsNeedToLeavePhoneFieldEmpty(this IEnumerable<SpecificSetting> specificSettings)
        {
            if (Engine.Instance.Platform.PlatformNumber == Core.PlatformType.iOS)
            {
                return specificSettings?.FirstOrDefault(x => x.Name == "LEAVE_PHONE_FIELD_EMPTY") != null;
            }

            return false;
        }
    }
}
