/*
 * Shared string keys and integer ids, collected in one static class. Most string values are the
 * upper-case form of their member names; DialogId, IsSecuredUrl and SocialPosGroupId break that
 * pattern. Integer ids fall in several groups: 106 to 117 at top level, 9 to 12 for post dialogs,
 * 1 to 6 for validation card types, and TypeDigitalCode at 1.
 */
using Android.App;
using TorriDor.Droid.Base.Utils;

namespace TorriDor.Droid.Helpers
{
    public static class Consts
    {
		public const string IsSucceeded = "IS_SUCCEEDED";
		public const string UpdateType = "UPDATE_TYPE";
		public const string CardId = "CARD_ID";
		public const string SectionId = "SECTION_ID";
		public const string CouponType = "COUPON_TYPE";
		public const string WithLocation = "WITH_LOCATION";
		public const string ScreenType = "SCREEN_TYPE";
		public const string ItemId = "ITEM_ID";
		public const string Email = "EMAIL";
        public const string GiftCertificateParams = "GIFT_CERTIFICATE_PARAMS";

        public const string DeliveryCategoryId = "DELIVERY_CATEGORY_ID";
        public const string DeliveryMenuItemId = "DELIVERY_MENU_ITEM_ID";

        public const string HintPresentId = "HINT_PRESENT_ID";

        /// <summary>
        /// These values are all distinct, skipping 107, 108, 110, 112 and 113.
        /// </summary>
        public const int DelayedComplexDialogFragment = 106;
        public const int UpdateSubsectionPreviewImage = 109;
        public const int UpdateDeliveryCartScreen = 111;
        public const int GooglePlayUserRecoverableError = 114;
        public const int DelayedOnSpecialValidationScreenClosed = 115;
        public const int SwitchValidationScreenType = 116;
        public const int EditTextErrorHighlight = 117;
        /// <summary>
        /// Sits outside the 106-117 run, and its value equals ValidationCardType.BONUS_CARD.
        /// </summary>
        public const int TypeDigitalCode = 1;
        public const string ErrorHighlightText = "ERROR_HIGHLIGHT_TEXT";
        public const string ErrorHighlightType = "ERROR_HIGHLIGHT_TYPE";
    
        public const string MessageText = "MESSAGE_TEXT";
        public const string DialogId = "DIALOG_ID_BUTTON";
        public const string MessageAmount = "MESSAGE_AMOUNT";
        public const string MessageId = "MESSAGE_ID";
        public const string PresentId = "PRESENT_ID";
		public const string SocialPostUrl = "SOCIAL_POST_URL";
        public const string SocialPostMessage = "SOCIAL_POST_MESSAGE";
        public const string SocialPosGroupId = "SOCIAL_POST_GROUP_ID";
		public const string IsSecuredUrl = "IS_SECURED";
        public const string PageContent = "PAGE_CONTENT";
        public const string PageUrl = "PAGE_URL";



        /// <summary>
        /// More dialog ids,for new dialog fragment and client created.
        /// Increments from  MAKE_VK_POST.
        /// </summary>
        public class NewDialogIds
        {
			/// <summary>
			/// The four post ids run consecutively from 9.
			/// </summary>
			public const int MAKE_VK_POST = 9;
			public const int MAKE_FB_POST = 10;
			public const int MAKE_TW_POST = 11;
			public const int MAKE_OD_POST = 12;
		}
		public class ValidationCardType
		{
			/// <summary>
			/// Values run from 1 to 6 with no gaps; a blank line sets the two QR-code entries at 5
			/// and 6 apart.
			/// </summary>
			public const int BONUS_CARD = 1;
			public const int DISCOUNT_CARD = 2;
			public const int PRESENT = 3;
			public const int PAY_WITH_POINTS = 4;

			public const int SHOW_QR_CODE_CARD = 5;
			public const int SHOW_MARKET_QR_CODE = 6;
		}
	}
}
