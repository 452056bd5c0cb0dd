// The app's own pieces of its Resource class that the other pieces lack: the layouts under
// TorriDor.Droid/Resources/layout, the strings, drawables and colours the start screens and the
// image loader use, and the ids of the root activity's loading indicator and of an image view's
// load tag. Values continue after the last of each kind.
namespace TorriDor.Droid
{
	public partial class Resource
	{
		public partial class Color
		{
			public const int circuit_primary = 2131099896;
			public const int background_gray = 2131099897;
			public const int orange = 2131100100;
			public const int default_text_color = 2131100101;
			public const int white_background = 2131100250;
		}

		public partial class Drawable
		{
			public const int user_profile_placeholder = 2131230720;
			public const int product_avatar_image = 2131230721;
			public const int profile_icon = 2131230722;
			public const int form_field_filled = 2131231000;
			public const int ic_arrow_back_white_24dp = 2131231150;
			public const int img_empty_gift_certificates = 2131231100;
		}

		public partial class Id
		{
			public const int loading_indicator = 2131362814;
			public const int loading_indicator_text = 2131362815;
			public const int Image = 2131362816;
			public const int survey_header = 2131363800;
			public const int survey_fields = 2131363801;
			public const int survey_submit = 2131363802;
			public const int field_title = 2131363803;
			public const int field_input = 2131363804;
			public const int form_fields = 2131363805;
			public const int RadioGroup = 2131363806;
			public const int RadioButton = 2131363807;
			public const int answerid = 2131363808;
			public const int Title = 2131363809;
			public const int TextViewForLabel = 2131363810;
			public const int Spinner = 2131363811;
			public const int ValueViewTextView = 2131363812;
			public const int DescriptionTextView = 2131363813;
			public const int increaseValueView = 2131363814;
			public const int decreaseValueView = 2131363815;
			public const int pbWebView = 2131364400;
			public const int tv_header_about = 2131364401;
			public const int ll_contacts_container = 2131364402;
			public const int ll_contacts = 2131364403;
			public const int icon_contact = 2131364404;
			public const int icon_contacts_title = 2131364405;
			public const int tv_description_top = 2131364406;
			public const int tv_description_bottom = 2131364407;
			public const int ll_outlets = 2131364408;
			public const int support_user_id = 2131364410;
			public const int support_version = 2131364411;
			public const int support_last_sync = 2131364412;
			public const int card_date = 2131364800;
			public const int card_cvv = 2131364801;
			public const int card_save_button = 2131364802;
			public const int multicard_text = 2131364803;
			public const int CheckBox = 2131363816;
			public const int profile_fields = 2131365000;
			public const int profile_save_button = 2131365001;
			public const int request_code_again = 2131365002;
			public const int email_login_button = 2131365003;
			public const int message_text_view = 2131364201;
			// Digital ordering
			public const int noItemsContainer = 2131364000;
			public const int noItemIcon = 2131364001;
			public const int noCartItemsText = 2131364002;
			public const int noCartItemsDetailsText = 2131364003;
			public const int cartListView = 2131364004;
			public const int upSellHeader = 2131364005;
			public const int upSellText = 2131364006;
			public const int upSellCartListView = 2131364007;
			public const int bottomControlPanel = 2131364008;
			public const int iconItem = 2131364009;
			public const int titleName = 2131364010;
			public const int additionalInfoName = 2131364011;
			public const int priceTextView = 2131364012;
			public const int pointsText = 2131364013;
			public const int numberTextView = 2131364014;
			public const int minusIcon = 2131364015;
			public const int addItems = 2131364016;
			public const int deleteIconImage = 2131364017;
			public const int buttonMoreItems = 2131364018;
			public const int bt_approve = 2131364019;
			public const int bt_reject = 2131364020;
			public const int order_status = 2131364021;
			public const int order_card_hint = 2131364022;
			public const int order_button = 2131364023;
			public const int order_directions_button = 2131364024;
			public const int order_card = 2131364025;
		}

		public partial class String
		{
			public const int legal_document_accept = 2131886080;
			public const int legal_document_decline = 2131886081;
			public const int promocode_hint = 2131886082;
			public const int info_outlets_on_map = 2131886800;
			public const int info_about_app = 2131886801;
			public const int add_new_method = 2131886700;
		}

		public partial class Style
		{
			public const int RedThemeActionBar = 2132009000;
			public const int AppTheme_Dialog = 2132006000;
		}

		public partial class Layout
		{
			public const int root_activity = 2131558400;
			public const int splash_screen_fragment = 2131558401;
			public const int main_screen_fragment = 2131558402;
			public const int main_screen_header = 2131558404;
			public const int main_screen_text = 2131558405;
			public const int select_city_fragment = 2131558408;
			public const int city_item = 2131558409;
			public const int legal_document_fragment = 2131558410;
			public const int enter_promocode_fragment = 2131558411;
			public const int list_fragment = 2131558412;
			public const int list_item = 2131558413;
			public const int list_switch = 2131558414;
			public const int slideshow_fragment = 2131558415;
			public const int payment_web_fragment = 2131559400;
			public const int bank_card_input_fragment = 2131559401;
			public const int view_multicard_text = 2131559402;
			public const int fragment_chooser = 2131559100;
			public const int dialog_leave_feedback = 2131559101;
			public const int activity_methods = 2131559102;
			public const int item_method_chooser = 2131559103;
			public const int item_add_new_method = 2131559104;
			public const int dialog_methods_chooser = 2131559105;
			public const int ActivityAddGiftCertificate = 2131559106;
			public const int view_card = 2131559107;
			public const int view_message_text = 2131559108;
			public const int make_call_activity = 2131558800;
			public const int invite_friend_fragment = 2131558801;
			public const int survey_fragment = 2131558900;
			public const int native_form_fragment = 2131558901;
			public const int form_string_field = 2131558902;
			public const int FormSelectRadio = 2131558903;
			public const int FormSelectRadioItem = 2131558904;
			public const int FormTextLabel = 2131558905;
			public const int FormSelectSpinner = 2131558906;
			public const int FormNumberPicker = 2131558907;
			public const int advanced_timepicker = 2131558908;
			public const int act_empty_frame = 2131559200;
			public const int FragmentWebView = 2131559201;
			public const int info_activity = 2131559202;
			public const int info_screen_contact_item = 2131559203;
			public const int partner_locations_activity = 2131559204;
			public const int techsupport_activity = 2131559205;
			public const int chooser_item = 2131559206;
			public const int FormCheckbox = 2131558909;
			public const int user_profile_fragment = 2131559500;
			public const int login_with_phone_fragment = 2131559501;
			public const int email_auth_fragment = 2131559502;
			// Digital ordering
			public const int ordering2_cart_activity = 2131559000;
			public const int ordering_cart_menu_list_item = 2131559001;
			public const int ordering_cart_menu_add_items_item = 2131559002;
			public const int ordering_upsell_item = 2131559003;
			public const int ApprovableOrderStatus = 2131559004;
			public const int do_order_status_item = 2131559005;
			public const int BottomSheet = 2131559020;
			public const int do_delivery_address = 2131559600;
		}

		public partial class Integer
		{
			public const int FLASH_VIEW__ALPHA = 2132004000;
		}

		public partial class Style
		{
			public const int OrangeThemeActionBarTheme = 2132004001;
			public const int BlueTheme = 2132007000;
		}

		public partial class String
		{
			public const int AdjustAppFirstLaunchToken = 2131886900;
			public const int AdjustAppOpenToken = 2131886901;
			public const int AdjustOpenItemCategoryToken = 2131886902;
			public const int AdjustPurchaseOnlinePaymentToken = 2131886903;
			public const int AdjustPurchaseOfflinePaymentToken = 2131886904;
			public const int AdjustPurchaseActionToken = 2131886905;
			public const int AddToCartToken = 2131886906;
			public const int AddToFavoritesToken = 2131886907;
			public const int AdjustApplyPromocodeToken = 2131886908;
			public const int AdjustFirstSaleToken = 2131886909;
			public const int AdjustSearchItemToken = 2131886910;
			public const int AdjustSignUpToken = 2131886911;
			public const int AdjustUpsellAddToCartToken = 2131886912;
			public const int AdjustViewCartToken = 2131886913;
		}
	}

	// The loyalty screens' pieces (card screen, its toolbar, the sum input screen, the QR code).
	public partial class Resource
	{
		public partial class Color
		{
			public const int n3Grey = 2131099950;
		}

		public partial class Drawable
		{
			public const int receipt_border = 2131230900;
		}

		public partial class Id
		{
			public const int card_image = 2131363400;
			public const int card_title = 2131363401;
			public const int card_description = 2131363402;
			public const int card_details = 2131363403;
			public const int unable_to_use = 2131363404;
			public const int navigation_button = 2131363405;
			public const int qr_code_container = 2131363406;
			public const int code_digital_text = 2131363407;
			public const int code_digital_hint_text = 2131363408;
			public const int points_count = 2131363409;
			public const int points_icon = 2131363410;
			public const int action_points = 2131363411;
			public const int code_input = 2131363412;
		}

		public partial class Layout
		{
			public const int activity_card = 2131558700;
			public const int toolbar_points = 2131558701;
			public const int input_code_fragment = 2131558702;
		}

		public partial class Menu
		{
			public const int app_toolbar_menu = 2131689572;
		}
	}

	// The main screen's pieces: its side menu, section rows, card and child-section containers.
	public partial class Resource
	{
		public partial class Layout
		{
			public const int sidebar_item = 2131558600;
			public const int section_default = 2131558601;
			public const int section_big_slideshow = 2131558602;
			public const int section_child_sections_slideshow = 2131558603;
			public const int section_fragment = 2131558604;
			public const int container_card_default = 2131558605;
			public const int customized_card_full_image = 2131558606;
			public const int customized_card_full_image_description = 2131558607;
			public const int customized_card_image_information = 2131558608;
			public const int special_card = 2131558609;
			public const int customized_card_child_section = 2131558610;
			public const int page_child_subsection = 2131558611;
			public const int container_card_full_image = 2131558612;
		}

		public partial class Id
		{
			public const int list = 2131363200;
			public const int headerImage = 2131363201;
			public const int child_section_circle_indicator = 2131363202;
			public const int child_sections_gradient_overlay = 2131363203;
			public const int dynamicBottomButton = 2131363204;
			public const int img_default = 2131363205;
			public const int lbl_default = 2131363206;
			public const int lbl_bottom = 2131363207;
			public const int periodBage = 2131363208;
			public const int offerPeriod = 2131363209;
			public const int image_cell = 2131363210;
			public const int priceText = 2131363211;
			public const int menu_item_tv = 2131363212;
			public const int labelImageInformationCardView = 2131363213;
			public const int frame = 2131363214;
			public const int contentText = 2131363215;
			public const int all_button = 2131363216;
		}

		public partial class Dimension
		{
			public const int elevation_small = 2132001000;
			public const int elevation_medium = 2132001001;
			public const int card_price_label_radius = 2132001002;
			public const int border_width = 2132001003;
		}

		public partial class Color
		{
			public const int cardChildSectionBackgroundColor = 2131099960;
			public const int childSectionHeaderColor = 2131099961;
		}

		public partial class String
		{
			public const int main_screen_all = 2131886200;
		}
	}

	// The menu search and the table's QR code scanner.
	public partial class Resource
	{
		public partial class Id
		{
			public const int search_results = 2131364060;
			public const int scanner_container = 2131364061;
		}

		public partial class Layout
		{
			public const int do_menu_fragment = 2131559030;
			public const int scan_qr_code_fragment = 2131559031;
		}
	}

	// The points dialogs' pieces (AnimatedPointsMessageFragment, SuperPointsDialogFragment).
	public partial class Resource
	{
		public partial class Animation
		{
			public const int abc_slide_in_top = 2130772400;
			public const int abc_slide_out_top = 2130772401;
			public const int animation_pop_up = 2130772402;
			public const int ScaleFadeIn = 2130772403;
			public const int ScaleFadeOut = 2130772404;
		}

		public partial class Color
		{
			public const int white = 2131099240;
			public const int purple = 2131099241;
			public const int pink = 2131099242;
		}

		public partial class Id
		{
			public const int lpCollectedPoints = 2131365240;
			public const int point_text = 2131365241;
			public const int animation_view = 2131365242;
			public const int textSuperPoints = 2131365243;
			public const int textPointsComment = 2131365244;
			public const int dialogPointsAddedPanel = 2131365245;
		}

		public partial class Layout
		{
			public const int layout_animated_message = 2131559240;
			public const int SuperPointsDialog = 2131559241;
		}

		public partial class Style
		{
			public const int dialog_animation = 2132009240;
		}
	}
}
