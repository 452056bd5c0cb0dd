/*
 * Exposes localized strings for the gift card screens as static properties. Each property looks up
 * its key in the shared I18N text model every time it is read, rather than storing the value once.
 */
using SyveTor.Core.Utils;
using LPText = SyveTor.Core.Texts;

namespace SyveTor.GiftCertificates.Utils
{
	public class GiftCertificatesTexts
	{
        /// <summary>
        /// This is expression-bodied, so LPText.I18N.Texts is fetched again on every access rather
        /// than cached in a field.
        /// </summary>
        private static SyveTor.Texts.TextsModel _texts => LPText.I18N.Texts;

        public static string DELETE_GIFT_CARD => _texts["DELETE_GIFT_CARD"];

        public static string GIFT_CARD => _texts["GIFT_CARD"];

        public static string ADD_NEW_GIFT_CARD_HEADER => _texts["ADD_NEW_GIFT_CARD_HEADER"];

        public static string GIFT_CARDS_HEADER => _texts["GIFT_CARDS_HEADER"];

        public static string NO_GIFT_CARDS_HEADER => _texts["NO_GIFT_CARDS_HEADER"];

        /// <summary>
        /// The key here differs from the property name: NO_GIFT_CARDS_HINT reads the
        /// "GIFT_CARDS_LIST_HINT" entry.
        /// </summary>
        public static string NO_GIFT_CARDS_HINT => _texts["GIFT_CARDS_LIST_HINT"];
        public static string SELECT_GIFT_CARD => _texts["SELECT_GIFT_CARD"];

        public static string ERROR_GIFT_CERTIFICATE_ALREADY_EXISTS => _texts["ERROR_GIFT_CERTIFICATE_ALREADY_EXISTS"];

        public static string ERROR_GIFT_CERTIFICATE_INCORRECT_NUMBER => _texts["ERROR_GIFT_CERTIFICATE_INCORRECT_NUMBER"];

        public static string ERROR_GIFT_CERTIFICATE_ENTER_NUMBER => _texts["ERROR_GIFT_CERTIFICATE_ENTER_NUMBER"];
    }
}
