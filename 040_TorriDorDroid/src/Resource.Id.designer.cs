#pragma warning disable 1591
namespace TorriDor.Droid {
	
	
	/// <summary>
	///  Fake resource class
	/// </summary>
	public partial class Resource {
		public partial class Id
		{
			public const int about_application_header = 2131361802;
			
			public const int accelerate = 2131361803;
			
			public const int accessibility_action_clickable_span = 2131361804;
			
			public const int accessibility_custom_action_0 = 2131361805;
			
			public const int accessibility_custom_action_1 = 2131361806;
			
			public const int accessibility_custom_action_10 = 2131361807;
			
			public const int accessibility_custom_action_11 = 2131361808;
			
			public const int accessibility_custom_action_12 = 2131361809;
			
			public const int accessibility_custom_action_13 = 2131361810;
			
			public const int accessibility_custom_action_14 = 2131361811;
			
			public const int accessibility_custom_action_15 = 2131361812;
			
			public const int accessibility_custom_action_16 = 2131361813;
			
			public const int accessibility_custom_action_17 = 2131361814;
			
			public const int accessibility_custom_action_18 = 2131361815;
			
			public const int accessibility_custom_action_19 = 2131361816;
			
			public const int accessibility_custom_action_2 = 2131361817;
			
			public const int accessibility_custom_action_20 = 2131361818;
			
			public const int accessibility_custom_action_21 = 2131361819;
			
			public const int accessibility_custom_action_22 = 2131361820;
			
			public const int accessibility_custom_action_23 = 2131361821;
			
			public const int accessibility_custom_action_24 = 2131361822;
			
			public const int accessibility_custom_action_25 = 2131361823;
			
			public const int accessibility_custom_action_26 = 2131361824;
			
			public const int accessibility_custom_action_27 = 2131361825;
			
			public const int accessibility_custom_action_28 = 2131361826;
			
			public const int accessibility_custom_action_29 = 2131361827;
			
			public const int accessibility_custom_action_3 = 2131361828;
			
			public const int accessibility_custom_action_30 = 2131361829;
			
			public const int accessibility_custom_action_31 = 2131361830;
			
			public const int accessibility_custom_action_4 = 2131361831;
			
			public const int accessibility_custom_action_5 = 2131361832;
			
			public const int accessibility_custom_action_6 = 2131361833;
			
			public const int accessibility_custom_action_7 = 2131361834;
			
			public const int accessibility_custom_action_8 = 2131361835;
			
			public const int accessibility_custom_action_9 = 2131361836;
			
			public const int action0 = 2131361837;
			
			public const int action_bar = 2131361838;
			
			public const int action_bar_activity_content = 2131361839;
			
			public const int action_bar_container = 2131361840;
			
			public const int action_bar_root = 2131361841;
			
			public const int action_bar_spinner = 2131361842;
			
			public const int action_bar_subtitle = 2131361843;
			
			public const int action_bar_title = 2131361844;
			
			public const int action_button = 2131361845;
			
			public const int action_container = 2131361846;
			
			public const int action_context_bar = 2131361847;
			
			public const int action_divider = 2131361848;
			
			public const int action_image = 2131361849;
			
			public const int action_menu_divider = 2131361850;
			
			public const int action_menu_presenter = 2131361851;
			
			public const int action_mode_bar = 2131361852;
			
			public const int action_mode_bar_stub = 2131361853;
			
			public const int action_mode_close_button = 2131361854;
			
			public const int action_search = 2131361855;
			
			public const int action_share = 2131361856;
			
			public const int action_text = 2131361857;
			
			public const int actions = 2131361858;
			
			public const int active_image_view = 2131361859;
			
			public const int active_image_view_animation = 2131361860;
			
			public const int active_progress_bar = 2131361861;
			
			public const int activity_chooser_view_content = 2131361862;
			
			public const int actuality_period_wrapper = 2131361863;
			
			public const int add = 2131361864;
			
			public const int add_card_title = 2131361865;
			
			public const int add_more_button = 2131361866;
			
			public const int address = 2131361867;
			
			public const int address_change_field = 2131361868;
			
			public const int address_change_icon = 2131361869;
			
			public const int address_container = 2131361870;
			
			public const int address_details_input = 2131361871;
			
			public const int address_field = 2131361872;
			
			public const int address_first_line = 2131361873;
			
			public const int address_name = 2131361874;
			
			public const int address_second_line = 2131361875;
			
			public const int address_text = 2131361876;
			
			public const int adjust_height = 2131361877;
			
			public const int adjust_width = 2131361878;
			
			public const int agree = 2131361879;
			
			public const int alertTitle = 2131361880;
			
			public const int aligned = 2131361881;
			
			public const int all = 2131361882;
			
			public const int ALT = 2131361792;
			
			public const int always = 2131361883;
			
			public const int android_pay = 2131361884;
			
			public const int android_pay_dark = 2131361885;
			
			public const int android_pay_light = 2131361886;
			
			public const int android_pay_light_with_border = 2131361887;
			
			public const int androidx_window_activity_scope = 2131361888;
			
			public const int animateToEnd = 2131361889;
			
			public const int animateToStart = 2131361890;
			
			public const int animated_bottom_view = 2131361891;
			
			public const int answers_input = 2131361892;
			
			public const int answers_input_wrapper = 2131361893;
			
			public const int app_bar = 2131361894;
			
			public const int app_option_checkbox = 2131361895;
			
			public const int app_option_container = 2131361896;
			
			public const int app_version_text = 2131361897;
			
			public const int app_version_tile = 2131361898;
			
			public const int asConfigured = 2131361899;
			
			public const int async = 2131361900;
			
			public const int auth_icon = 2131361901;
			
			public const int auth_title = 2131361902;
			
			public const int auth_types_collapse_container = 2131361903;
			
			public const int auth_types_container = 2131361904;
			
			public const int auto = 2131361905;
			
			public const int autoComplete = 2131361906;
			
			public const int autoCompleteToEnd = 2131361907;
			
			public const int autoCompleteToStart = 2131361908;
			
			public const int automatic = 2131361909;
			
			public const int availability_text_view = 2131361910;
			
			public const int awaiting_icon = 2131361911;
			
			public const int back_button = 2131361912;
			
			public const int background_image = 2131361913;
			
			public const int background_progress_bar = 2131361914;
			
			public const int background_progress_bar_animation = 2131361915;
			
			public const int balance = 2131361916;
			
			public const int barrier = 2131361917;
			
			public const int baseline = 2131361918;
			
			public const int became_tiered_loyalty = 2131361919;
			
			public const int beginOnFirstDraw = 2131361920;
			
			public const int beginning = 2131361921;
			
			public const int bio = 2131361922;
			
			public const int bio_fragment_title = 2131361923;
			
			public const int blackout = 2131361924;
			
			public const int block_text = 2131361925;
			
			public const int blocking = 2131361926;
			
			public const int bonus_points_coin = 2131361927;
			
			public const int bonus_points_text = 2131361928;
			
			public const int bonus_points_value = 2131361929;
			
			public const int bonuses_container = 2131361930;
			
			public const int book_now = 2131361931;
			
			public const int bottom = 2131361932;
			
			public const int bottom_bar = 2131361933;
			
			public const int bottom_button = 2131361934;
			
			public const int bottom_button_text = 2131361935;
			
			public const int bottom_buttons_container = 2131361936;
			
			public const int bottom_description = 2131361937;
			
			public const int bottom_panel = 2131361938;
			
			public const int bottom_section_container = 2131361939;
			
			public const int bottom_sheet = 2131361940;
			
			public const int bounce = 2131361941;
			
			public const int box_count = 2131361942;
			
			public const int browser_actions_header_text = 2131361943;
			
			public const int browser_actions_menu_item_icon = 2131361944;
			
			public const int browser_actions_menu_item_text = 2131361945;
			
			public const int browser_actions_menu_items = 2131361946;
			
			public const int browser_actions_menu_view = 2131361947;
			
			public const int button = 2131361948;
			
			public const int button10 = 2131361949;
			
			public const int button11 = 2131361950;
			
			public const int button12 = 2131361951;
			
			public const int button13 = 2131361952;
			
			public const int button14 = 2131361953;
			
			public const int button2 = 2131361954;
			
			public const int button3 = 2131361955;
			
			public const int button4 = 2131361956;
			
			public const int button5 = 2131361957;
			
			public const int button6 = 2131361958;
			
			public const int button7 = 2131361959;
			
			public const int button8 = 2131361960;
			
			public const int button9 = 2131361961;
			
			public const int buttonPanel = 2131361962;
			
			public const int button_icon = 2131361963;
			
			public const int button_more = 2131361964;
			
			public const int button_preview_text = 2131361965;
			
			public const int button_read = 2131361966;
			
			public const int button_subtitle = 2131361967;
			
			public const int button_title = 2131361968;
			
			public const int buttons_container = 2131361969;
			
			public const int buttons_panel = 2131361970;
			
			public const int buyButton = 2131361971;
			
			public const int buy_now = 2131361972;
			
			public const int buy_with = 2131361973;
			
			public const int buy_with_google = 2131361974;
			
			public const int cache_measures = 2131361975;
			
			public const int cancel_action = 2131361976;
			
			public const int cancel_bnt = 2131361977;
			
			public const int cancel_button = 2131361978;
			
			public const int cant_repeat_text = 2131361979;
			
			public const int cant_scan_textview = 2131361980;
			
			public const int card = 2131361981;
			
			public const int card_badge = 2131361982;
			
			public const int card_container = 2131361983;
			
			public const int card_imageview = 2131361984;
			
			public const int card_itself = 2131361985;
			
			public const int card_label = 2131361986;
			
			public const int card_number = 2131361987;
			
			public const int card_number_wrapper = 2131361988;
			
			public const int card_order_status = 2131361989;
			
			public const int card_picture = 2131361990;
			
			public const int card_present_count = 2131361991;
			
			public const int card_present_count_layout = 2131361992;
			
			public const int card_price = 2131361993;
			
			public const int card_price_coin = 2131361994;
			
			public const int card_price_layout = 2131361995;
			
			public const int card_price_old = 2131361996;
			
			public const int card_text = 2131361997;
			
			public const int card_text_container = 2131361998;
			
			public const int card_view = 2131361999;
			
			public const int cards_container = 2131362000;
			
			public const int cards_logo_layout = 2131362001;
			
			public const int cart_coin_icon = 2131362002;
			
			public const int cart_container = 2131362003;
			
			public const int cart_icon = 2131362004;
			
			public const int cart_minus_button = 2131362005;
			
			public const int cart_old_price = 2131362006;
			
			public const int cart_order = 2131362007;
			
			public const int cart_panel = 2131362008;
			
			public const int cart_panel_button = 2131362009;
			
			public const int cart_panel_container = 2131362010;
			
			public const int cart_plus_button = 2131362011;
			
			public const int cart_positions_count = 2131362012;
			
			public const int cart_price = 2131362013;
			
			public const int cart_views_container = 2131362014;
			
			public const int category_description = 2131362015;
			
			public const int center = 2131362016;
			
			public const int center_horizontal = 2131362017;
			
			public const int center_vertical = 2131362018;
			
			public const int certificate_image = 2131362019;
			
			public const int chain = 2131362020;
			
			public const int chains = 2131362021;
			
			public const int change_button = 2131362022;
			
			public const int change_delivery_address = 2131362023;
			
			public const int checkBox = 2131362024;
			
			public const int checkbox = 2131362025;
			
			public const int checkbox_container = 2131362026;
			
			public const int @checked = 2131362027;
			
			public const int checkout_container = 2131362028;
			
			public const int checkout_fields_container = 2131362029;
			
			public const int checkout_panel_button = 2131362030;
			
			public const int choice_list = 2131362031;
			
			public const int chronometer = 2131362032;
			
			public const int cities_list = 2131362033;
			
			public const int city_button = 2131362034;
			
			public const int classic = 2131362035;
			
			public const int clicable_area = 2131362036;
			
			public const int clip_horizontal = 2131362037;
			
			public const int clip_vertical = 2131362038;
			
			public const int close_button = 2131362039;
			
			public const int code_digital_hint_text_view = 2131362040;
			
			public const int code_digital_text_view = 2131362041;
			
			public const int collapseActionView = 2131362042;
			
			public const int com_facebook_body_frame = 2131362044;
			
			public const int com_facebook_button_xout = 2131362045;
			
			public const int com_facebook_device_auth_instructions = 2131362046;
			
			public const int com_facebook_fragment_container = 2131362047;
			
			public const int com_facebook_login_fragment_progress_bar = 2131362048;
			
			public const int com_facebook_smart_instructions_0 = 2131362049;
			
			public const int com_facebook_smart_instructions_or = 2131362050;
			
			public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131362051;
			
			public const int com_facebook_tooltip_bubble_view_text_body = 2131362052;
			
			public const int com_facebook_tooltip_bubble_view_top_pointer = 2131362053;
			
			public const int collapsing_layout = 2131362043;
			
			public const int combo_mod_item = 2131362054;
			
			public const int combo_mod_subtitle = 2131362055;
			
			public const int combo_modifiers_container = 2131362056;
			
			public const int common_area = 2131362057;
			
			public const int completed_icon = 2131362058;
			
			public const int confirmation_code = 2131362059;
			
			public const int connection_type_icon = 2131362060;
			
			public const int contacts_container = 2131362061;
			
			public const int contacts_us_email = 2131362062;
			
			public const int contacts_us_title = 2131362063;
			
			public const int container = 2131362064;
			
			public const int container_container = 2131362065;
			
			public const int container_panel = 2131362066;
			
			public const int content = 2131362067;
			
			public const int contentFrame = 2131362068;
			
			public const int contentPanel = 2131362069;
			
			public const int content_container = 2131362070;
			
			public const int content_description = 2131362071;
			
			public const int content_panel = 2131362072;
			
			public const int control_container = 2131362073;
			
			public const int cook_now = 2131362074;
			
			public const int cooking_icon = 2131362075;
			
			public const int coordinator = 2131362076;
			
			public const int coordinator_root = 2131362077;
			
			public const int copy_button = 2131362078;
			
			public const int copy_button_icon = 2131362079;
			
			public const int cos = 2131362080;
			
			public const int count_selector = 2131362081;
			
			public const int count_text = 2131362082;
			
			public const int counter_container = 2131362083;
			
			public const int counter_container_old = 2131362084;
			
			public const int CTRL = 2131361793;
			
			public const int custom = 2131362085;
			
			public const int customPanel = 2131362086;
			
			public const int custom_rating = 2131362087;
			
			public const int custom_text = 2131362088;
			
			public const int cvv_about = 2131362089;
			
			public const int cvv_input_wrapper = 2131362090;
			
			public const int dark = 2131362091;
			
			public const int date_pick_recyclerview = 2131362092;
			
			public const int date_picker = 2131362093;
			
			public const int date_picker_month_day_title = 2131362094;
			
			public const int date_picker_year_title = 2131362095;
			
			public const int decelerate = 2131362096;
			
			public const int decelerateAndComplete = 2131362097;
			
			public const int decor_content_parent = 2131362098;
			
			public const int default_activity_button = 2131362099;
			
			public const int delete_icon = 2131362100;
			
			public const int delete_payment_method = 2131362101;
			
			public const int delete_photo = 2131362102;
			
			public const int delivery = 2131362103;
			
			public const int delivery_address = 2131362104;
			
			public const int delivery_bottom_panel = 2131362105;
			
			public const int delivery_call_button = 2131362106;
			
			public const int delivery_date = 2131362107;
			
			public const int delivery_map_button = 2131362108;
			
			public const int delivery_time = 2131362109;
			
			public const int delivery_time_header = 2131362110;
			
			public const int delivery_warning = 2131362111;
			
			public const int deltaRelative = 2131362112;
			
			public const int dependency_ordering = 2131362113;
			
			public const int description = 2131362114;
			
			public const int description_container = 2131362115;
			
			public const int description_item = 2131362116;
			
			public const int design_bottom_sheet = 2131362117;
			
			public const int design_menu_item_action_area = 2131362118;
			
			public const int design_menu_item_action_area_stub = 2131362119;
			
			public const int design_menu_item_text = 2131362120;
			
			public const int design_navigation_view = 2131362121;
			
			public const int dialog_button = 2131362122;
			
			public const int dialog_card_view = 2131362123;
			
			public const int dialog_header = 2131362124;
			
			public const int dialog_title = 2131362125;
			
			public const int dialog_top_level = 2131362126;
			
			public const int digital_code = 2131362127;
			
			public const int digital_code_container = 2131362128;
			
			public const int digital_code_hint_text = 2131362129;
			
			public const int digital_ordering = 2131362130;
			
			public const int dimensions = 2131362131;
			
			public const int direct = 2131362132;
			
			public const int direction_button = 2131362133;
			
			public const int direction_fab = 2131362134;
			
			public const int disableHome = 2131362135;
			
			public const int disablePostScroll = 2131362136;
			
			public const int disableScroll = 2131362137;
			
			public const int disagree = 2131362138;
			
			public const int display_always = 2131362139;
			
			public const int distance_text = 2131362140;
			
			public const int divider_line_horizontal_1 = 2131362141;
			
			public const int divider_line_horizontal_2 = 2131362142;
			
			public const int divider_line_vertical = 2131362143;
			
			public const int do_category_card = 2131362144;
			
			public const int donate_with = 2131362145;
			
			public const int donate_with_google = 2131362146;
			
			public const int dot_digital_container = 2131362147;
			
			public const int dragDown = 2131362148;
			
			public const int dragEnd = 2131362149;
			
			public const int dragLeft = 2131362150;
			
			public const int dragRight = 2131362151;
			
			public const int dragStart = 2131362152;
			
			public const int dragUp = 2131362153;
			
			public const int drawer_container = 2131362154;
			
			public const int drawer_footer = 2131362155;
			
			public const int drawer_footer_version = 2131362156;
			
			public const int drawer_layout = 2131362157;
			
			public const int drive_thru_warning = 2131362158;
			
			public const int easeIn = 2131362159;
			
			public const int easeInOut = 2131362160;
			
			public const int easeOut = 2131362161;
			
			public const int edit_photo = 2131362162;
			
			public const int edit_query = 2131362163;
			
			public const int edit_text = 2131362164;
			
			public const int edit_text_container = 2131362165;
			
			public const int edit_text_id = 2131362166;
			
			public const int elua_text = 2131362167;
			
			public const int email_option_checkbox = 2131362168;
			
			public const int email_option_container = 2131362169;
			
			public const int empty_container = 2131362170;
			
			public const int empty_description = 2131362171;
			
			public const int empty_image = 2131362172;
			
			public const int empty_title = 2131362173;
			
			public const int end = 2131362174;
			
			public const int end_padder = 2131362175;
			
			public const int enterAlways = 2131362176;
			
			public const int enterAlwaysCollapsed = 2131362177;
			
			public const int error_cvc_text = 2131362178;
			
			public const int error_edit_text = 2131362179;
			
			public const int exitUntilCollapsed = 2131362180;
			
			public const int expand_activities_button = 2131362181;
			
			public const int expandable_arrow = 2131362182;
			
			public const int expanded_menu = 2131362183;
			
			public const int extra_line = 2131362184;
			
			public const int extra_space = 2131362185;
			
			public const int extra_text = 2131362186;
			
			public const int fab = 2131362187;
			
			public const int fab_location = 2131362188;
			
			public const int feedback_full_view = 2131362189;
			
			public const int feedback_hint_text = 2131362190;
			
			public const int feedback_message_container = 2131362191;
			
			public const int feedback_outlet_button = 2131362192;
			
			public const int feedback_outlet_input = 2131362193;
			
			public const int feedback_outlet_input_wrapper = 2131362194;
			
			public const int feedback_outlet_view = 2131362195;
			
			public const int feedback_text_input = 2131362196;
			
			public const int feedback_text_input_wrapper = 2131362197;
			
			public const int feedback_toolbar = 2131362198;
			
			public const int fields_layout = 2131362199;
			
			public const int fill = 2131362200;
			
			public const int fill_horizontal = 2131362201;
			
			public const int fill_tint_view = 2131362202;
			
			public const int fill_vertical = 2131362203;
			
			public const int filled = 2131362204;
			
			public const int @fixed = 2131362205;
			
			public const int flip = 2131362206;
			
			public const int focus_catcher = 2131362207;
			
			public const int forever = 2131362208;
			
			public const int form_card = 2131362209;
			
			public const int fragment_container = 2131362210;
			
			public const int fragment_container_view_tag = 2131362211;
			
			public const int free_modifier_description = 2131362212;
			
			public const int full_section_container = 2131362213;
			
			public const int FUNCTION = 2131361794;
			
			public const int get_points_container = 2131362214;
			
			public const int ghost_view = 2131362215;
			
			public const int ghost_view_holder = 2131362216;
			
			public const int gift = 2131362217;
			
			public const int gift_is_done = 2131362218;
			
			public const int gift_name = 2131362219;
			
			public const int gift_name_header = 2131362220;
			
			public const int gift_price = 2131362221;
			
			public const int gift_price_header = 2131362222;
			
			public const int gone = 2131362223;
			
			public const int googleMaterial2 = 2131362224;
			
			public const int google_pay_button = 2131362225;
			
			public const int google_pay_content = 2131362226;
			
			public const int google_stub = 2131362227;
			
			public const int google_wallet_classic = 2131362228;
			
			public const int google_wallet_grayscale = 2131362229;
			
			public const int google_wallet_monochrome = 2131362230;
			
			public const int gradient_overlay = 2131362231;
			
			public const int graph = 2131362232;
			
			public const int graph_wrap = 2131362233;
			
			public const int grayscale = 2131362234;
			
			public const int group_divider = 2131362235;
			
			public const int group_modifiers_container = 2131362236;
			
			public const int group_title = 2131362237;
			
			public const int grouping = 2131362238;
			
			public const int groups = 2131362239;
			
			public const int hardware = 2131362240;
			
			public const int header = 2131362241;
			
			public const int header_container = 2131362242;
			
			public const int header_panel = 2131362243;
			
			public const int header_section = 2131362244;
			
			public const int header_text = 2131362245;
			
			public const int helper_scrollview = 2131362246;
			
			public const int hide_ime_id = 2131362247;
			
			public const int hint_container = 2131362248;
			
			public const int hint_icon = 2131362249;
			
			public const int hint_payment_button = 2131362250;
			
			public const int hint_text = 2131362251;
			
			public const int holo_dark = 2131362252;
			
			public const int holo_light = 2131362253;
			
			public const int home = 2131362254;
			
			public const int homeAsUp = 2131362255;
			
			public const int honorRequest = 2131362256;
			
			public const int horizontal_line = 2131362257;
			
			public const int hours_icon = 2131362258;
			
			public const int hybrid = 2131362259;
			
			public const int icon = 2131362260;
			
			public const int icon_call = 2131362261;
			
			public const int icon_group = 2131362262;
			
			public const int icon_no_elements = 2131362263;
			
			public const int icon_only = 2131362264;
			
			public const int icon_place = 2131362265;
			
			public const int ifRoom = 2131362266;
			
			public const int ignore = 2131362267;
			
			public const int ignoreRequest = 2131362268;
			
			public const int image = 2131362269;
			
			public const int image_container = 2131362270;
			
			public const int image_item = 2131362271;
			
			public const int image_view = 2131362272;
			
			public const int in_store_hint_description = 2131362273;
			
			public const int in_store_part = 2131362274;
			
			public const int inactive_image_view = 2131362275;
			
			public const int indicator = 2131362276;
			
			public const int info = 2131362277;
			
			public const int info_button = 2131362278;
			
			public const int info_button_container = 2131362279;
			
			public const int info_icon = 2131362280;
			
			public const int inline = 2131362281;
			
			public const int inner_recyclerview = 2131362282;
			
			public const int input_code_subtitle = 2131362283;
			
			public const int input_cvc = 2131362284;
			
			public const int invisible = 2131362285;
			
			public const int invite_friend_header = 2131362286;
			
			public const int is_selected = 2131362287;
			
			public const int italic = 2131362288;
			
			public const int item_desctiption = 2131362289;
			
			public const int item_first_line = 2131362290;
			
			public const int item_header_text = 2131362291;
			
			public const int item_icon = 2131362292;
			
			public const int item_image = 2131362293;
			
			public const int item_name = 2131362294;
			
			public const int item_preview_icon = 2131362295;
			
			public const int item_preview_text = 2131362296;
			
			public const int item_price = 2131362297;
			
			public const int item_remove = 2131362298;
			
			public const int item_second_line = 2131362299;
			
			public const int item_text = 2131362300;
			
			public const int item_title = 2131362301;
			
			public const int item_touch_helper_previous_elevation = 2131362302;
			
			public const int items_container = 2131362303;
			
			public const int jumpToEnd = 2131362304;
			
			public const int jumpToStart = 2131362305;
			
			public const int label = 2131362306;
			
			public const int labeled = 2131362307;
			
			public const int large = 2131362308;
			
			public const int largeLabel = 2131362309;
			
			public const int last_sync_text = 2131362310;
			
			public const int last_sync_tile = 2131362311;
			
			public const int layout = 2131362312;
			
			public const int layout_search_view = 2131362313;
			
			public const int leave_feedback_header_text = 2131362314;
			
			public const int left = 2131362315;
			
			public const int left_button = 2131362316;
			
			public const int level_name = 2131362317;
			
			public const int level_prefix = 2131362318;
			
			public const int light = 2131362319;
			
			public const int line1 = 2131362320;
			
			public const int line3 = 2131362321;
			
			public const int linear = 2131362322;
			
			public const int linearLayout1 = 2131362323;
			
			public const int linearLayout2 = 2131362324;
			
			public const int linked_accounts_layout = 2131362325;
			
			public const int listMode = 2131362326;
			
			public const int list_container = 2131362327;
			
			public const int list_header_image = 2131362328;
			
			public const int list_image = 2131362329;
			
			public const int list_item = 2131362330;
			
			public const int locale = 2131362331;
			
			public const int location_fab = 2131362332;
			
			public const int log_out = 2131362333;
			
			public const int login_header_text1 = 2131362334;
			
			public const int login_header_text_line2 = 2131362335;
			
			public const int logo_image = 2131362336;
			
			public const int logo_only = 2131362337;
			
			public const int lottie_layer_name = 2131362338;
			
			public const int lottie_view = 2131362339;
			
			public const int ltr = 2131362340;
			
			public const int mainLinearLayout = 2131362341;
			
			public const int main_points = 2131362342;
			
			public const int main_screen_list = 2131362343;
			
			public const int mapWithOverlay = 2131362344;
			
			public const int map_container = 2131362345;
			
			public const int map_with_overlay = 2131362346;
			
			public const int marker_description = 2131362347;
			
			public const int masked = 2131362348;
			
			public const int match_parent = 2131362349;
			
			public const int material = 2131362350;
			
			public const int media_actions = 2131362351;
			
			public const int media_controller_compat_view_tag = 2131362352;
			
			public const int message = 2131362353;
			
			public const int message_button_accent = 2131362354;
			
			public const int message_button_cancel = 2131362355;
			
			public const int message_button_hint = 2131362356;
			
			public const int message_header = 2131362357;
			
			public const int message_text = 2131362358;
			
			public const int META = 2131361795;
			
			public const int microphone_button = 2131362359;
			
			public const int middle = 2131362360;
			
			public const int min_max_label = 2131362361;
			
			public const int mini = 2131362362;
			
			public const int minus_button = 2131362363;
			
			public const int modifier_checked_view = 2131362364;
			
			public const int modifier_description = 2131362365;
			
			public const int modifier_group_description = 2131362366;
			
			public const int modifier_group_name = 2131362367;
			
			public const int modifier_header = 2131362368;
			
			public const int modifier_image = 2131362369;
			
			public const int modifier_name = 2131362370;
			
			public const int modifier_view = 2131362371;
			
			public const int modifiers_container = 2131362372;
			
			public const int modifiers_count = 2131362373;
			
			public const int money_coin = 2131362374;
			
			public const int money_coin_old = 2131362375;
			
			public const int monochrome = 2131362376;
			
			public const int month_pick_recyclerview = 2131362377;
			
			public const int motion_base = 2131362378;
			
			public const int mtrl_child_content_container = 2131362379;
			
			public const int mtrl_internal_children_alpha_tag = 2131362380;
			
			public const int multibrand_card_view = 2131362381;
			
			public const int multibrand_recycler_view = 2131362382;
			
			public const int multicode_count = 2131362383;
			
			public const int multicode_minus_button = 2131362384;
			
			public const int multicode_plus_button = 2131362385;
			
			public const int multicode_selector_panel = 2131362386;
			
			public const int multiply = 2131362387;
			
			public const int navigation_buttons = 2131362388;
			
			public const int navigation_buttons_layout = 2131362389;
			
			public const int navigation_header_container = 2131362390;
			
			public const int nested_scroll_container = 2131362391;
			
			public const int nested_scroll_view = 2131362392;
			
			public const int network_icon = 2131362393;
			
			public const int network_title = 2131362394;
			
			public const int never = 2131362395;
			
			public const int never_display = 2131362396;
			
			public const int next_button = 2131362397;
			
			public const int next_button_text = 2131362398;
			
			public const int no_another_city = 2131362399;
			
			public const int no_elements_container = 2131362400;
			
			public const int no_elements_header = 2131362401;
			
			public const int no_elements_text = 2131362402;
			
			public const int NO_DEBUG = 2131361796;
			
			public const int none = 2131362403;
			
			public const int normal = 2131362404;
			
			public const int not_now_button = 2131362405;
			
			public const int nothing_text = 2131362406;
			
			public const int notification_background = 2131362407;
			
			public const int notification_main_column = 2131362408;
			
			public const int notification_main_column_container = 2131362409;
			
			public const int notification_switch = 2131362410;
			
			public const int number_value = 2131362411;
			
			public const int off = 2131362412;
			
			public const int old_price_text = 2131362413;
			
			public const int on = 2131362414;
			
			public const int online_hint_description = 2131362415;
			
			public const int online_part = 2131362416;
			
			public const int open_graph = 2131362417;
			
			public const int order_address = 2131362418;
			
			public const int order_address_header = 2131362419;
			
			public const int order_header = 2131362420;
			
			public const int order_hint = 2131362421;
			
			public const int order_history_recycler_view = 2131362422;
			
			public const int order_list_container = 2131362423;
			
			public const int order_number = 2131362424;
			
			public const int order_status_text = 2131362425;
			
			public const int order_statuses_view = 2131362426;
			
			public const int order_type_icon = 2131362427;
			
			public const int outlet_address = 2131362428;
			
			public const int outlet_name = 2131362429;
			
			public const int outlet_working_hours_container = 2131362430;
			
			public const int outlets_address = 2131362431;
			
			public const int outlets_address_icon = 2131362432;
			
			public const int outlets_address_text = 2131362433;
			
			public const int outlets_metro = 2131362434;
			
			public const int outlets_metro_icon = 2131362435;
			
			public const int outlets_metro_text = 2131362436;
			
			public const int outlets_opening_hours = 2131362437;
			
			public const int outlets_opening_hours_icon = 2131362438;
			
			public const int outlets_opening_hours_text = 2131362439;
			
			public const int outlets_phones = 2131362440;
			
			public const int outlets_phones_icon = 2131362441;
			
			public const int outlets_phones_text_container = 2131362442;
			
			public const int outline = 2131362443;
			
			public const int overlay = 2131362444;
			
			public const int packed = 2131362445;
			
			public const int page = 2131362446;
			
			public const int pager = 2131362447;
			
			public const int panel_scroll = 2131362448;
			
			public const int parallax = 2131362449;
			
			public const int parent = 2131362450;
			
			public const int parentPanel = 2131362451;
			
			public const int parentRelative = 2131362452;
			
			public const int parent_matrix = 2131362453;
			
			public const int path = 2131362454;
			
			public const int pathRelative = 2131362455;
			
			public const int payment_button = 2131362456;
			
			public const int payment_method_name = 2131362457;
			
			public const int payment_method_radio = 2131362458;
			
			public const int payment_methods = 2131362459;
			
			public const int payments_list = 2131362460;
			
			public const int payments_list_container = 2131362461;
			
			public const int payments_list_offline = 2131362462;
			
			public const int payments_list_online = 2131362463;
			
			public const int percent = 2131362464;
			
			public const int period_badge = 2131362465;
			
			public const int period_badge_offer = 2131362466;
			
			public const int period_present_text = 2131362467;
			
			public const int phone_container = 2131362468;
			
			public const int phone_hint = 2131362469;
			
			public const int phone_icon = 2131362470;
			
			public const int phone_number = 2131362471;
			
			public const int phone_text = 2131362472;
			
			public const int pickers_container = 2131362473;
			
			public const int pin = 2131362474;
			
			public const int pizza_base_layout = 2131362475;
			
			public const int place_container = 2131362476;
			
			public const int planets_spinner = 2131362477;
			
			public const int plus_button = 2131362478;
			
			public const int point_map = 2131362479;
			
			public const int points = 2131362480;
			
			public const int points_container = 2131362481;
			
			public const int position = 2131362482;
			
			public const int postLayout = 2131362483;
			
			public const int post_track_number_container = 2131362484;
			
			public const int postpayment_views_container = 2131362485;
			
			public const int precept = 2131362486;
			
			public const int precept_text = 2131362487;
			
			public const int prepayment_views_container = 2131362488;
			
			public const int present_price = 2131362489;
			
			public const int preview_text = 2131362490;
			
			public const int price = 2131362491;
			
			public const int price_coin = 2131362492;
			
			public const int price_container = 2131362493;
			
			public const int price_text = 2131362494;
			
			public const int privacy_content_container = 2131362495;
			
			public const int privacy_error_container = 2131362496;
			
			public const int privacy_policy = 2131362497;
			
			public const int privacy_policy_checkbox = 2131362498;
			
			public const int privacy_policy_checkbox_text = 2131362499;
			
			public const int privacy_policy_error_text = 2131362500;
			
			public const int process_description = 2131362501;
			
			public const int production = 2131362502;
			
			public const int profile_identifier_text = 2131362503;
			
			public const int profile_identifier_tile = 2131362504;
			
			public const int progress = 2131362505;
			
			public const int progress_bar = 2131362506;
			
			public const int progress_bar_view = 2131362507;
			
			public const int progress_circular = 2131362508;
			
			public const int progress_horizontal = 2131362509;
			
			public const int promocode = 2131362510;
			
			public const int promocode_container = 2131362511;
			
			public const int promocode_icon = 2131362512;
			
			public const int qr_code = 2131362513;
			
			public const int qr_code_digital = 2131362514;
			
			public const int qr_code_digital_view = 2131362515;
			
			public const int question_container = 2131362516;
			
			public const int questions_container = 2131362517;
			
			public const int radio = 2131362518;
			
			public const int radio_group = 2131362519;
			
			public const int rate_button = 2131362520;
			
			public const int ratingbar = 2131362521;
			
			public const int ratio = 2131362522;
			
			public const int ready_icon = 2131362523;
			
			public const int receipt_border = 2131362524;
			
			public const int rectangle_animation = 2131362525;
			
			public const int rectangles = 2131362526;
			
			public const int recyclerCartView = 2131362527;
			
			public const int recycler_container = 2131362528;
			
			public const int recycler_content = 2131362529;
			
			public const int recycler_view = 2131362530;
			
			public const int refreshCode = 2131362531;
			
			public const int refresh_button = 2131362532;
			
			public const int refresh_container = 2131362533;
			
			public const int relLayout = 2131362534;
			
			public const int repeat_button = 2131362535;
			
			public const int repeat_text = 2131362536;
			
			public const int report_drawn = 2131362537;
			
			public const int required_label = 2131362538;
			
			public const int restart = 2131362539;
			
			public const int restourant_working_hours_container = 2131362540;
			
			public const int reverse = 2131362541;
			
			public const int reverseSawtooth = 2131362542;
			
			public const int right = 2131362543;
			
			public const int right_anchor = 2131362544;
			
			public const int right_button = 2131362545;
			
			public const int right_icon = 2131362546;
			
			public const int right_side = 2131362547;
			
			public const int root_layout = 2131362548;
			
			public const int root_screen_fragment_container = 2131362549;
			
			public const int round_delivery_badge_text = 2131362550;
			
			public const int round_delivery_badge_view = 2131362551;
			
			public const int rtl = 2131362552;
			
			public const int sandbox = 2131362553;
			
			public const int satellite = 2131362554;
			
			public const int save_non_transition_alpha = 2131362555;
			
			public const int save_overlay_view = 2131362556;
			
			public const int sawtooth = 2131362557;
			
			public const int scoll_view = 2131362558;
			
			public const int screen = 2131362559;
			
			public const int scroll = 2131362560;
			
			public const int scrollIndicatorDown = 2131362561;
			
			public const int scrollIndicatorUp = 2131362562;
			
			public const int scrollView = 2131362563;
			
			public const int scrollable = 2131362564;
			
			public const int search_badge = 2131362565;
			
			public const int search_bar = 2131362566;
			
			public const int search_button = 2131362567;
			
			public const int search_close_btn = 2131362568;
			
			public const int search_edit_frame = 2131362569;
			
			public const int search_go_btn = 2131362570;
			
			public const int search_icon = 2131362571;
			
			public const int search_mag_icon = 2131362572;
			
			public const int search_plate = 2131362573;
			
			public const int search_src_text = 2131362574;
			
			public const int search_text = 2131362575;
			
			public const int search_voice_btn = 2131362576;
			
			public const int second_bottom_button = 2131362577;
			
			public const int section_background = 2131362578;
			
			public const int section_cards = 2131362579;
			
			public const int section_container = 2131362580;
			
			public const int section_description = 2131362581;
			
			public const int section_header = 2131362582;
			
			public const int section_header_text = 2131362583;
			
			public const int section_wide_image = 2131362584;
			
			public const int section_wide_itself = 2131362585;
			
			public const int section_wide_second_text = 2131362586;
			
			public const int secure_service_image = 2131362587;
			
			public const int secure_service_text = 2131362588;
			
			public const int select_city_char = 2131362589;
			
			public const int select_city_title = 2131362590;
			
			public const int select_dialog_listview = 2131362591;
			
			public const int selected = 2131362592;
			
			public const int selectionDetails = 2131362593;
			
			public const int set_button = 2131362594;
			
			public const int shortcut = 2131362596;
			
			public const int short_description = 2131362595;
			
			public const int showCustom = 2131362597;
			
			public const int showHome = 2131362598;
			
			public const int showTitle = 2131362599;
			
			public const int SHOW_ALL = 2131361798;
			
			public const int show_more_less_button = 2131362600;
			
			public const int SHOW_PATH = 2131361799;
			
			public const int SHOW_PROGRESS = 2131361800;
			
			public const int sidebar_bottom_items_container = 2131362601;
			
			public const int sidebar_top_items_container = 2131362602;
			
			public const int sin = 2131362603;
			
			public const int single_button = 2131362604;
			
			public const int SHIFT = 2131361797;
			
			public const int skip_button = 2131362605;
			
			public const int slide = 2131362606;
			
			public const int slide_image = 2131362607;
			
			public const int small = 2131362608;
			
			public const int smallLabel = 2131362609;
			
			public const int sms_option_checkbox = 2131362610;
			
			public const int sms_option_container = 2131362611;
			
			public const int snackbar_action = 2131362612;
			
			public const int snackbar_text = 2131362613;
			
			public const int snap = 2131362614;
			
			public const int snapMargins = 2131362615;
			
			public const int social_buttons_panel = 2131362616;
			
			public const int social_description = 2131362617;
			
			public const int software = 2131362618;
			
			public const int spacer = 2131362619;
			
			public const int special_delivery_view = 2131362620;
			
			public const int special_effects_controller_view_tag = 2131362621;
			
			public const int spinner = 2131362622;
			
			public const int spline = 2131362623;
			
			public const int split_action_bar = 2131362624;
			
			public const int spread = 2131362625;
			
			public const int spread_inside = 2131362626;
			
			public const int square = 2131362627;
			
			public const int src_atop = 2131362628;
			
			public const int src_in = 2131362629;
			
			public const int src_over = 2131362630;
			
			public const int stage_checked_view = 2131362631;
			
			public const int stage_name_view = 2131362632;
			
			public const int stage_number_view = 2131362633;
			
			public const int stage_view = 2131362634;
			
			public const int stages_container = 2131362635;
			
			public const int standard = 2131362636;
			
			public const int star_1 = 2131362637;
			
			public const int star_2 = 2131362638;
			
			public const int star_3 = 2131362639;
			
			public const int star_4 = 2131362640;
			
			public const int star_5 = 2131362641;
			
			public const int start = 2131362642;
			
			public const int startHorizontal = 2131362643;
			
			public const int startVertical = 2131362644;
			
			public const int staticLayout = 2131362645;
			
			public const int staticPostLayout = 2131362646;
			
			public const int status_bar_latest_event_content = 2131362647;
			
			public const int status_header = 2131362648;
			
			public const int status_text = 2131362649;
			
			public const int step_header = 2131362650;
			
			public const int step_indicator = 2131362651;
			
			public const int stop = 2131362652;
			
			public const int stretch = 2131362653;
			
			public const int strict_sandbox = 2131362654;
			
			public const int stripeCvc = 2131362655;
			
			public const int stripeExpiration = 2131362656;
			
			public const int stripeImage = 2131362657;
			
			public const int stripeLastFour = 2131362658;
			
			public const int stripeLayoutOne = 2131362659;
			
			public const int stripeLayoutTwo = 2131362660;
			
			public const int stripeNumber = 2131362661;
			
			public const int stub_status_bar = 2131362662;
			
			public const int sub_status_description = 2131362663;
			
			public const int sub_status_header = 2131362664;
			
			public const int submenuarrow = 2131362665;
			
			public const int submit_area = 2131362666;
			
			public const int subsection_card_itself = 2131362667;
			
			public const int subsection_image = 2131362668;
			
			public const int subsection_text = 2131362669;
			
			public const int subsections_container = 2131362670;
			
			public const int subtitle_text = 2131362671;
			
			public const int success_status_icon = 2131362672;
			
			public const int success_status_message = 2131362673;
			
			public const int success_status_title = 2131362674;
			
			public const int suggest_city = 2131362675;
			
			public const int suggest_city_name = 2131362676;
			
			public const int sum_value = 2131362677;
			
			public const int surve = 2131362678;
			
			public const int survey_counter = 2131362679;
			
			public const int survey_counter_text = 2131362680;
			
			public const int SYM = 2131361801;
			
			public const int tabMode = 2131362681;
			
			public const int tag_accessibility_actions = 2131362682;
			
			public const int tag_accessibility_clickable_spans = 2131362683;
			
			public const int tag_accessibility_heading = 2131362684;
			
			public const int tag_accessibility_pane_title = 2131362685;
			
			public const int tag_on_apply_window_listener = 2131362686;
			
			public const int tag_on_receive_content_listener = 2131362687;
			
			public const int tag_on_receive_content_mime_types = 2131362688;
			
			public const int tag_screen_reader_focusable = 2131362689;
			
			public const int tag_state_description = 2131362690;
			
			public const int tag_transition_group = 2131362691;
			
			public const int tag_unhandled_key_event_manager = 2131362692;
			
			public const int tag_unhandled_key_listeners = 2131362693;
			
			public const int tag_window_insets_animation_callback = 2131362694;
			
			public const int take_a_survey = 2131362695;
			
			public const int terrain = 2131362696;
			
			public const int test = 2131362697;
			
			public const int text = 2131362698;
			
			public const int text2 = 2131362699;
			
			public const int textSpacerNoButtons = 2131362700;
			
			public const int textSpacerNoTitle = 2131362701;
			
			public const int textStart = 2131362702;
			
			public const int textView2 = 2131362703;
			
			public const int text_auto_sizer = 2131362704;
			
			public const int text_input_password_toggle = 2131362705;
			
			public const int text_points = 2131362706;
			
			public const int text_with_button = 2131362707;
			
			public const int textinput_counter = 2131362708;
			
			public const int textinput_error = 2131362709;
			
			public const int textinput_helper_text = 2131362710;
			
			public const int texts_container = 2131362711;
			
			public const int textview = 2131362712;
			
			public const int tier_cloud = 2131362713;
			
			public const int tier_cloud_layout = 2131362714;
			
			public const int tier_cloud_text_first_line = 2131362715;
			
			public const int tier_cloud_text_second_line = 2131362716;
			
			public const int tier_grade_description = 2131362717;
			
			public const int tier_grade_name = 2131362718;
			
			public const int tier_grade_name_animation = 2131362719;
			
			public const int tier_message_view = 2131362720;
			
			public const int tiered_cloud_arrow = 2131362721;
			
			public const int tiered_loyalty_icon = 2131362722;
			
			public const int tiered_loyalty_level = 2131362723;
			
			public const int tiered_loyalty_lock = 2131362724;
			
			public const int time = 2131362725;
			
			public const int timePicker1 = 2131362726;
			
			public const int time_input = 2131362727;
			
			public const int time_input_selector = 2131362728;
			
			public const int time_input_title = 2131362729;
			
			public const int time_picker = 2131362730;
			
			public const int tip_container = 2131362731;
			
			public const int title = 2131362732;
			
			public const int titleDividerNoCustom = 2131362733;
			
			public const int title_item = 2131362734;
			
			public const int title_template = 2131362735;
			
			public const int title_text = 2131362736;
			
			public const int tl_white_background = 2131362737;
			
			public const int to_next_level = 2131362738;
			
			public const int toggle = 2131362739;
			
			public const int toolbar = 2131362740;
			
			public const int toolbar_container = 2131362741;
			
			public const int top = 2131362742;
			
			public const int topPanel = 2131362743;
			
			public const int top_description = 2131362744;
			
			public const int top_description_wrapper = 2131362745;
			
			public const int top_image = 2131362746;
			
			public const int top_text = 2131362747;
			
			public const int total_container = 2131362748;
			
			public const int total_text = 2131362749;
			
			public const int touch_outside = 2131362750;
			
			public const int transitionToEnd = 2131362751;
			
			public const int transitionToStart = 2131362752;
			
			public const int transition_current_scene = 2131362753;
			
			public const int transition_layout_save = 2131362754;
			
			public const int transition_position = 2131362755;
			
			public const int transition_scene_layoutid_cache = 2131362756;
			
			public const int transition_transform = 2131362757;
			
			public const int triangle = 2131362758;
			
			public const int tvDescription = 2131362759;
			
			public const int unable_custom_reason = 2131362760;
			
			public const int @unchecked = 2131362761;
			
			public const int unconfirmed_icon = 2131362762;
			
			public const int uniform = 2131362763;
			
			public const int unknown = 2131362764;
			
			public const int unlabeled = 2131362765;
			
			public const int up = 2131362766;
			
			public const int upload_photo = 2131362767;
			
			public const int upsell_container = 2131362768;
			
			public const int upsell_recycler_view = 2131362769;
			
			public const int upsell_title = 2131362770;
			
			public const int use_period_block = 2131362772;
			
			public const int useLogo = 2131362771;
			
			public const int user_email_description = 2131362773;
			
			public const int user_email_header = 2131362774;
			
			public const int user_email_input = 2131362775;
			
			public const int user_id = 2131362776;
			
			public const int user_id_container = 2131362777;
			
			public const int user_id_title = 2131362778;
			
			public const int user_info_container = 2131362779;
			
			public const int user_name = 2131362780;
			
			public const int user_points = 2131362781;
			
			public const int user_points_title = 2131362782;
			
			public const int user_profile_title = 2131362783;
			
			public const int value = 2131362784;
			
			public const int value_to_show = 2131362785;
			
			public const int view_01 = 2131362786;
			
			public const int view_12 = 2131362787;
			
			public const int view_23 = 2131362788;
			
			public const int view_line = 2131362789;
			
			public const int view_menu_button = 2131362790;
			
			public const int view_offset_helper = 2131362791;
			
			public const int view_profile_text = 2131362792;
			
			public const int view_switcher = 2131362793;
			
			public const int view_tree_lifecycle_owner = 2131362794;
			
			public const int view_tree_on_back_pressed_dispatcher_owner = 2131362795;
			
			public const int view_tree_saved_state_registry_owner = 2131362796;
			
			public const int view_tree_view_model_store_owner = 2131362797;
			
			public const int visible = 2131362798;
			
			public const int visible_removing_fragment_view_tag = 2131362799;
			
			public const int warning_charge_money = 2131362800;
			
			public const int web_progress_bar = 2131362802;
			
			public const int web_view = 2131362803;
			
			public const int web_view_container = 2131362804;
			
			public const int webView = 2131362801;
			
			public const int wide = 2131362805;
			
			public const int wide_card_itself = 2131362806;
			
			public const int withText = 2131362807;
			
			public const int working_hours_text = 2131362808;
			
			public const int working_time = 2131362809;
			
			public const int wrap = 2131362810;
			
			public const int wrap_content = 2131362811;
			
			public const int year_pick_recyclerview = 2131362812;
			
			public const int yes_this_city = 2131362813;
		}
	}
}
#pragma warning restore 1591
