/*
 * SyncType is a set of bit flags stored in a long, so that requests can combine kinds with | and
 * test them with &. Every value other than None occupies its own bit, from 1 up to 1L << 49.
 * ISyncHandler modules write their part of a sync request for a given type and read their part of
 * the response.
 */
using System.Xml;
using System.Xml.Linq;

namespace SyveTor.Core.Sync
{
    /// <summary>
    /// Available sync types.
    /// </summary>
    public enum SyncType : long
    {
        /// <summary>
        /// None synchronization type bu can use some synchronization service methods 
        /// </summary>
        None = 0,
        /// <summary>
        /// Default through NeedPersonalInfo are the bits 1 to 128, written as plain literals. For
        /// example, Initial | Promocode is 6, and (type &amp; SyncType.Initial) != 0 tests for
        /// Initial.
        /// </summary>
        Default = 1,
        Initial = 2,
        Promocode = 4,
        PersonalInfo = 8,
        AllowSkipSync = 16,
        AllowSkipSections = 32,
        AllowSkipCards = 64,
        NeedPersonalInfo = 128,
        /// <summary>
        /// From here on, bits are formed with 1L so the shift is done in 64 bits; with an int, 1
        /// &lt;&lt; 32 would equal 1, which is Default.
        /// </summary>
        Common = 1L << 8,
        BackgroundSync = 1L << 9,
        FullSync = 1L << 10,
        /// <summary>
        /// Full is 2048 and FullSync is 1024, while FULL further down is 1L &lt;&lt; 49; these
        /// three similar names are separate flags.
        /// </summary>
        Full = 1L << 11,
        Whole = 1L << 12,
        Standard = 1L << 13,
        Desktop = 1L << 14,
        Public = 1L << 15,
        UserOnly = 1L << 16,
        SectionOnly = 1L << 17,
        FullSyncWithoutDtd = 1L << 18,
        FullSyncWithoutCardsAndSections = 1L << 19,
        WPFixedSectionId = 1L << 20,
        Minimal = 1L << 21,
        Background = 1L << 22,
        Timezone = 1L << 23,
        ExtraFast = 1L << 24,
        Fast = 1L << 25,
        partialSyncForCardValidation = 1L << 26,
        skipSectionsSync = 1L << 27,
        skipStoreFileLoad = 1L << 28,
        CRASH_SYNC = 1L << 29,
        NOTIFICATIONS_SYNC = 1L << 30,
        SYNC_ALL_WITH_BLOCKING = 1L << 31,
        SYNC_WITHOUT_SHOPPING_LIST = 1L << 32,
        SYNC_WITHOUT_SOCIAL_CARD = 1L << 33,
        Personal = 1L << 34,
        TimeOutOnly = 1L << 35,
        OrdersOnly = 1L << 36,
        Manual = 1L << 37,
        MandatoryFormManualAndSettings = 1L << 38,
        CURRENT_ORDER_PROPERTY_UPDATE = 1L << 39,
        CURRENT_ORDER_PREPARE = 1L << 40,
        QUICK = 1L << 41,
        PageFlow = 1L << 42,
        CookingScheme = 1L << 43,
        AppModel = 1L << 44,
        HomeConfig = 1L << 45,
        Igrotech = 1L << 46,
        Iiko = 1L << 47,
        Friends = 1L << 48,
        /// <summary>
        /// The highest bit used is 49, so new flags can take bits 50 to 63 of the long.
        /// </summary>
        FULL = 1L << 49
    }

    /// <summary>
    /// Called with the request's XmlWriter and the sync type being sent, then with the response
    /// element.
    /// </summary>
    public interface ISyncHandler
    {
        /// <summary>
        /// Proceeds with sync request.
        /// </summary>
        /// <param name="writer">Writer.</param>
        /// <param name="syncType">Sync type.</param>
        void ProceedWithSyncRequest(XmlWriter writer, SyncType syncType);

        /// <summary>
        /// Proceeds with sync response.
        /// </summary>
        /// <param name="element">Element.</param>
        void ProceedWithSyncResponse(XElement element);
    }

}
