/*
 * Adds helpers on DoProcessType for grouping process types, building query names, checking
 * table-service display and picking an icon glyph. GetQueryName throws for a type it does not
 * list, while GetIconFontSymbol returns an empty string instead.
 */
using System;
using SyveTor.Core;
using SyveTor.Core.Model;

namespace SyveTor.DigitalOrdering.Model
{
    
    public static class ProcessTypeExtension
    {
        /// <summary>
        /// Delivery and catering are grouped together because both use districts rather than
        /// outlets.
        /// </summary>
        public static bool IsDeliveryOrCatering(this DoProcessType processType)
            => processType == DoProcessType.Delivery || processType == DoProcessType.Catering;

        public static bool IsDeliveryOrder(this DoProcessType processType) =>
            processType == DoProcessType.Delivery;
    }

    public static class DoProcessTypeExtension
    {
        public static string GetQueryName(this DoProcessType doProcessType)
        {
            switch (doProcessType)
            {
                case DoProcessType.Delivery:
                    return "delivery";
                case DoProcessType.PickUp:
                    return "pickUp";
                case DoProcessType.EatIn:
                    return "eatIn";
                case DoProcessType.Catering:
                    return "catering";
                default:
                    // A type outside the four listed here cannot be mapped to a query name, so the
                    // call fails rather than returning a default.
                    throw new ArgumentOutOfRangeException(nameof(doProcessType), doProcessType, null);
            }
        }

        public static bool IsNeedToShowTsrElements(this DoProcessType doProcessType)
        {
            // Both conditions must hold: an eat-in process alone is not enough without the
            // table_ordering feature.
            return doProcessType == DoProcessType.EatIn &&
                   Engine.Instance.IsFeatureActive("table_ordering");
        }

        public static string GetIconFontSymbol(this DoProcessType doProcessType)
        {
            switch (doProcessType)
            {
                case DoProcessType.Delivery: return "~";
                case DoProcessType.PickUp: return "*";
                case DoProcessType.EatIn: return "\"";
                case DoProcessType.Catering: return ";";
                // Any unlisted type gets no glyph instead of an exception.
                default: return string.Empty;
            }
        }
    }
}
