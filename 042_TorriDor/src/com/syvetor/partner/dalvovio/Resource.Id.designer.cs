#pragma warning disable 1591

namespace com.syvetor.partner.dalvovio {
	public partial class Resource {

		public partial class Id {
			
			// aapt resource value: 0x7f0c007e
			public const int ALT = 2131558526;
			
			// aapt resource value: 0x7f0c007f
			public const int CTRL = 2131558527;
			
			// aapt resource value: 0x7f0c0080
			public const int FUNCTION = 2131558528;
			
			// aapt resource value: 0x7f0c0081
			public const int META = 2131558529;
			
			// aapt resource value: 0x7f0c0082
			public const int SHIFT = 2131558530;
			
			// aapt resource value: 0x7f0c0083
			public const int SYM = 2131558531;
			
			// aapt resource value: 0x7f0c014f
			public const int about_application_header = 2131558735;
			
			// aapt resource value: 0x7f0c02de
			public const int action0 = 2131559134;
			
			// aapt resource value: 0x7f0c00c2
			public const int action_bar = 2131558594;
			
			// aapt resource value: 0x7f0c0001
			public const int action_bar_activity_content = 2131558401;
			
			// aapt resource value: 0x7f0c00c1
			public const int action_bar_container = 2131558593;
			
			// aapt resource value: 0x7f0c00bd
			public const int action_bar_root = 2131558589;
			
			// aapt resource value: 0x7f0c0002
			public const int action_bar_spinner = 2131558402;
			
			// aapt resource value: 0x7f0c00a1
			public const int action_bar_subtitle = 2131558561;
			
			// aapt resource value: 0x7f0c00a0
			public const int action_bar_title = 2131558560;
			
			// aapt resource value: 0x7f0c0194
			public const int action_button = 2131558804;
			
			// aapt resource value: 0x7f0c02dc
			public const int action_container = 2131559132;
			
			// aapt resource value: 0x7f0c00c3
			public const int action_context_bar = 2131558595;
			
			// aapt resource value: 0x7f0c02e2
			public const int action_divider = 2131559138;
			
			// aapt resource value: 0x7f0c02dd
			public const int action_image = 2131559133;
			
			// aapt resource value: 0x7f0c0003
			public const int action_menu_divider = 2131558403;
			
			// aapt resource value: 0x7f0c0004
			public const int action_menu_presenter = 2131558404;
			
			// aapt resource value: 0x7f0c00bf
			public const int action_mode_bar = 2131558591;
			
			// aapt resource value: 0x7f0c00be
			public const int action_mode_bar_stub = 2131558590;
			
			// aapt resource value: 0x7f0c00a2
			public const int action_mode_close_button = 2131558562;
			
			// aapt resource value: 0x7f0c031d
			public const int action_search = 2131559197;
			
			// aapt resource value: 0x7f0c031e
			public const int action_share = 2131559198;
			
			// aapt resource value: 0x7f0c0133
			public const int action_text = 2131558707;
			
			// aapt resource value: 0x7f0c02eb
			public const int actions = 2131559147;
			
			// aapt resource value: 0x7f0c00a3
			public const int activity_chooser_view_content = 2131558563;
			
			// aapt resource value: 0x7f0c00d3
			public const int actuality_period_wrapper = 2131558611;
			
			// aapt resource value: 0x7f0c0075
			public const int add = 2131558517;
			
			// aapt resource value: 0x7f0c011e
			public const int add_remove_control = 2131558686;
			
			// aapt resource value: 0x7f0c011d
			public const int add_to_cart_control = 2131558685;
			
			// aapt resource value: 0x7f0c020d
			public const int address_container = 2131558925;
			
			// aapt resource value: 0x7f0c02f9
			public const int address_details_input = 2131559161;
			
			// aapt resource value: 0x7f0c02f8
			public const int address_field = 2131559160;
			
			// aapt resource value: 0x7f0c01d0
			public const int address_first_line = 2131558864;
			
			// aapt resource value: 0x7f0c0130
			public const int address_name = 2131558704;
			
			// aapt resource value: 0x7f0c01d1
			public const int address_second_line = 2131558865;
			
			// aapt resource value: 0x7f0c004a
			public const int adjust_height = 2131558474;
			
			// aapt resource value: 0x7f0c004b
			public const int adjust_width = 2131558475;
			
			// aapt resource value: 0x7f0c014b
			public const int agree = 2131558731;
			
			// aapt resource value: 0x7f0c00b6
			public const int alertTitle = 2131558582;
			
			// aapt resource value: 0x7f0c0062
			public const int alignBounds = 2131558498;
			
			// aapt resource value: 0x7f0c0063
			public const int alignMargins = 2131558499;
			
			// aapt resource value: 0x7f0c0090
			public const int all = 2131558544;
			
			// aapt resource value: 0x7f0c0084
			public const int always = 2131558532;
			
			// aapt resource value: 0x7f0c0045
			public const int android_pay = 2131558469;
			
			// aapt resource value: 0x7f0c003c
			public const int android_pay_dark = 2131558460;
			
			// aapt resource value: 0x7f0c003d
			public const int android_pay_light = 2131558461;
			
			// aapt resource value: 0x7f0c003e
			public const int android_pay_light_with_border = 2131558462;
			
			// aapt resource value: 0x7f0c01f8
			public const int animated_bottom_view = 2131558904;
			
			// aapt resource value: 0x7f0c0212
			public const int answers_input = 2131558930;
			
			// aapt resource value: 0x7f0c0247
			public const int answers_input_wrapper = 2131558983;
			
			// aapt resource value: 0x7f0c00ef
			public const int app_bar = 2131558639;
			
			// aapt resource value: 0x7f0c017f
			public const int app_version_text = 2131558783;
			
			// aapt resource value: 0x7f0c017e
			public const int app_version_tile = 2131558782;
			
			// aapt resource value: 0x7f0c0108
			public const int apply_config_changes = 2131558664;
			
			// aapt resource value: 0x7f0c02b0
			public const int approve_button = 2131559088;
			
			// aapt resource value: 0x7f0c0094
			public const int async = 2131558548;
			
			// aapt resource value: 0x7f0c0289
			public const int auth_icon = 2131559049;
			
			// aapt resource value: 0x7f0c028b
			public const int auth_title = 2131559051;
			
			// aapt resource value: 0x7f0c0177
			public const int auth_types_collapse_container = 2131558775;
			
			// aapt resource value: 0x7f0c0175
			public const int auth_types_container = 2131558773;
			
			// aapt resource value: 0x7f0c004f
			public const int auto = 2131558479;
			
			// aapt resource value: 0x7f0c0050
			public const int automatic = 2131558480;
			
			// aapt resource value: 0x7f0c0145
			public const int back_button = 2131558725;
			
			// aapt resource value: 0x7f0c0179
			public const int background_image = 2131558777;
			
			// aapt resource value: 0x7f0c0257
			public const int balance = 2131558999;
			
			// aapt resource value: 0x7f0c007c
			public const int beginning = 2131558524;
			
			// aapt resource value: 0x7f0c018b
			public const int bill_card = 2131558795;
			
			// aapt resource value: 0x7f0c018c
			public const int bill_card_itself = 2131558796;
			
			// aapt resource value: 0x7f0c00e0
			public const int bill_detalization_list = 2131558624;
			
			// aapt resource value: 0x7f0c00db
			public const int bill_name = 2131558619;
			
			// aapt resource value: 0x7f0c00dc
			public const int bill_number = 2131558620;
			
			// aapt resource value: 0x7f0c0187
			public const int bills_list = 2131558791;
			
			// aapt resource value: 0x7f0c009a
			public const int bio = 2131558554;
			
			// aapt resource value: 0x7f0c0219
			public const int bio_fragment_title = 2131558937;
			
			// aapt resource value: 0x7f0c0193
			public const int block_text = 2131558803;
			
			// aapt resource value: 0x7f0c0095
			public const int blocking = 2131558549;
			
			// aapt resource value: 0x7f0c0284
			public const int bonus_points_coin = 2131559044;
			
			// aapt resource value: 0x7f0c0281
			public const int bonus_points_text = 2131559041;
			
			// aapt resource value: 0x7f0c0283
			public const int bonus_points_value = 2131559043;
			
			// aapt resource value: 0x7f0c0240
			public const int bonuses_container = 2131558976;
			
			// aapt resource value: 0x7f0c0035
			public const int book_now = 2131558453;
			
			// aapt resource value: 0x7f0c005a
			public const int bottom = 2131558490;
			
			// aapt resource value: 0x7f0c0149
			public const int bottom_bar = 2131558729;
			
			// aapt resource value: 0x7f0c00fa
			public const int bottom_description = 2131558650;
			
			// aapt resource value: 0x7f0c00d8
			public const int bottom_panel = 2131558616;
			
			// aapt resource value: 0x7f0c0243
			public const int bottom_section_container = 2131558979;
			
			// aapt resource value: 0x7f0c021d
			public const int bottom_sheet = 2131558941;
			
			// aapt resource value: 0x7f0c0058
			public const int box_count = 2131558488;
			
			// aapt resource value: 0x7f0c0059
			public const int button = 2131558489;
			
			// aapt resource value: 0x7f0c02c2
			public const int button2 = 2131559106;
			
			// aapt resource value: 0x7f0c00a9
			public const int buttonPanel = 2131558569;
			
			// aapt resource value: 0x7f0c026c
			public const int button_add_response = 2131559020;
			
			// aapt resource value: 0x7f0c0267
			public const int button_attachment = 2131559015;
			
			// aapt resource value: 0x7f0c028f
			public const int button_icon = 2131559055;
			
			// aapt resource value: 0x7f0c0271
			public const int button_login = 2131559025;
			
			// aapt resource value: 0x7f0c02bd
			public const int button_more = 2131559101;
			
			// aapt resource value: 0x7f0c02c8
			public const int button_preview_text = 2131559112;
			
			// aapt resource value: 0x7f0c022a
			public const int button_read = 2131558954;
			
			// aapt resource value: 0x7f0c026d
			public const int button_refresh = 2131559021;
			
			// aapt resource value: 0x7f0c0268
			public const int button_send = 2131559016;
			
			// aapt resource value: 0x7f0c0291
			public const int button_subtitle = 2131559057;
			
			// aapt resource value: 0x7f0c0290
			public const int button_title = 2131559056;
			
			// aapt resource value: 0x7f0c0275
			public const int button_update = 2131559029;
			
			// aapt resource value: 0x7f0c021c
			public const int buttons_container = 2131558940;
			
			// aapt resource value: 0x7f0c029d
			public const int buttons_panel = 2131559069;
			
			// aapt resource value: 0x7f0c0031
			public const int buyButton = 2131558449;
			
			// aapt resource value: 0x7f0c0036
			public const int buy_now = 2131558454;
			
			// aapt resource value: 0x7f0c0037
			public const int buy_with = 2131558455;
			
			// aapt resource value: 0x7f0c0038
			public const int buy_with_google = 2131558456;
			
			// aapt resource value: 0x7f0c02df
			public const int cancel_action = 2131559135;
			
			// aapt resource value: 0x7f0c01a4
			public const int cancel_button = 2131558820;
			
			// aapt resource value: 0x7f0c01ee
			public const int canceled = 2131558894;
			
			// aapt resource value: 0x7f0c02a3
			public const int card = 2131559075;
			
			// aapt resource value: 0x7f0c02a8
			public const int card_container = 2131559080;
			
			// aapt resource value: 0x7f0c02c4
			public const int card_imageview = 2131559108;
			
			// aapt resource value: 0x7f0c01dc
			public const int card_itself = 2131558876;
			
			// aapt resource value: 0x7f0c0118
			public const int card_label = 2131558680;
			
			// aapt resource value: 0x7f0c0259
			public const int card_number = 2131559001;
			
			// aapt resource value: 0x7f0c00d2
			public const int card_number_wrapper = 2131558610;
			
			// aapt resource value: 0x7f0c02ad
			public const int card_order_status = 2131559085;
			
			// aapt resource value: 0x7f0c01dd
			public const int card_picture = 2131558877;
			
			// aapt resource value: 0x7f0c01e3
			public const int card_price = 2131558883;
			
			// aapt resource value: 0x7f0c01f6
			public const int card_price_coin = 2131558902;
			
			// aapt resource value: 0x7f0c01de
			public const int card_text = 2131558878;
			
			// aapt resource value: 0x7f0c01e2
			public const int card_text_container = 2131558882;
			
			// aapt resource value: 0x7f0c02b5
			public const int card_view = 2131559093;
			
			// aapt resource value: 0x7f0c02ac
			public const int cards_container = 2131559084;
			
			// aapt resource value: 0x7f0c031f
			public const int cart = 2131559199;
			
			// aapt resource value: 0x7f0c01d9
			public const int cart_checkout_label = 2131558873;
			
			// aapt resource value: 0x7f0c01d6
			public const int cart_coin_icon = 2131558870;
			
			// aapt resource value: 0x7f0c0115
			public const int cart_container = 2131558677;
			
			// aapt resource value: 0x7f0c01d7
			public const int cart_icon = 2131558871;
			
			// aapt resource value: 0x7f0c01ba
			public const int cart_image_text_view = 2131558842;
			
			// aapt resource value: 0x7f0c019e
			public const int cart_minus_button = 2131558814;
			
			// aapt resource value: 0x7f0c019f
			public const int cart_order = 2131558815;
			
			// aapt resource value: 0x7f0c0116
			public const int cart_panel = 2131558678;
			
			// aapt resource value: 0x7f0c01b9
			public const int cart_panel_button = 2131558841;
			
			// aapt resource value: 0x7f0c0129
			public const int cart_panel_container = 2131558697;
			
			// aapt resource value: 0x7f0c01a0
			public const int cart_plus_button = 2131558816;
			
			// aapt resource value: 0x7f0c01d8
			public const int cart_positions_count = 2131558872;
			
			// aapt resource value: 0x7f0c01da
			public const int cart_price = 2131558874;
			
			// aapt resource value: 0x7f0c01e1
			public const int category_description = 2131558881;
			
			// aapt resource value: 0x7f0c005d
			public const int center = 2131558493;
			
			// aapt resource value: 0x7f0c0064
			public const int center_horizontal = 2131558500;
			
			// aapt resource value: 0x7f0c0065
			public const int center_vertical = 2131558501;
			
			// aapt resource value: 0x7f0c022e
			public const int certificate_image = 2131558958;
			
			// aapt resource value: 0x7f0c010c
			public const int change_current_server = 2131558668;
			
			// aapt resource value: 0x7f0c0132
			public const int change_delivery_address = 2131558706;
			
			// aapt resource value: 0x7f0c0209
			public const int checkBox = 2131558921;
			
			// aapt resource value: 0x7f0c00b9
			public const int checkbox = 2131558585;
			
			// aapt resource value: 0x7f0c020a
			public const int checkbox_container = 2131558922;
			
			// aapt resource value: 0x7f0c01bd
			public const int checkout_button_text = 2131558845;
			
			// aapt resource value: 0x7f0c0166
			public const int checkout_fields_container = 2131558758;
			
			// aapt resource value: 0x7f0c01bc
			public const int checkout_panel_button = 2131558844;
			
			// aapt resource value: 0x7f0c029b
			public const int choice_list = 2131559067;
			
			// aapt resource value: 0x7f0c02e7
			public const int chronometer = 2131559143;
			
			// aapt resource value: 0x7f0c0308
			public const int cities_list = 2131559176;
			
			// aapt resource value: 0x7f0c028e
			public const int city_button = 2131559054;
			
			// aapt resource value: 0x7f0c003f
			public const int classic = 2131558463;
			
			// aapt resource value: 0x7f0c010e
			public const int clear_cache_button = 2131558670;
			
			// aapt resource value: 0x7f0c0066
			public const int clip_horizontal = 2131558502;
			
			// aapt resource value: 0x7f0c0067
			public const int clip_vertical = 2131558503;
			
			// aapt resource value: 0x7f0c01fc
			public const int close_button = 2131558908;
			
			// aapt resource value: 0x7f0c0198
			public const int code_digital_hint_text_view = 2131558808;
			
			// aapt resource value: 0x7f0c0199
			public const int code_digital_text_view = 2131558809;
			
			// aapt resource value: 0x7f0c0085
			public const int collapseActionView = 2131558533;
			
			// aapt resource value: 0x7f0c00f0
			public const int collapsing_layout = 2131558640;
			
			// aapt resource value: 0x7f0c01a8
			public const int com_facebook_body_frame = 2131558824;
			
			// aapt resource value: 0x7f0c01aa
			public const int com_facebook_button_xout = 2131558826;
			
			// aapt resource value: 0x7f0c01a3
			public const int com_facebook_device_auth_instructions = 2131558819;
			
			// aapt resource value: 0x7f0c01a1
			public const int com_facebook_fragment_container = 2131558817;
			
			// aapt resource value: 0x7f0c01a5
			public const int com_facebook_login_fragment_progress_bar = 2131558821;
			
			// aapt resource value: 0x7f0c01a6
			public const int com_facebook_smart_instructions_0 = 2131558822;
			
			// aapt resource value: 0x7f0c01a7
			public const int com_facebook_smart_instructions_or = 2131558823;
			
			// aapt resource value: 0x7f0c01ac
			public const int com_facebook_tooltip_bubble_view_bottom_pointer = 2131558828;
			
			// aapt resource value: 0x7f0c01ab
			public const int com_facebook_tooltip_bubble_view_text_body = 2131558827;
			
			// aapt resource value: 0x7f0c01a9
			public const int com_facebook_tooltip_bubble_view_top_pointer = 2131558825;
			
			// aapt resource value: 0x7f0c01a2
			public const int confirmation_code = 2131558818;
			
			// aapt resource value: 0x7f0c02c7
			public const int connection_type_icon = 2131559111;
			
			// aapt resource value: 0x7f0c014d
			public const int contacts_container = 2131558733;
			
			// aapt resource value: 0x7f0c0183
			public const int contacts_us_email = 2131558787;
			
			// aapt resource value: 0x7f0c0182
			public const int contacts_us_title = 2131558786;
			
			// aapt resource value: 0x7f0c012d
			public const int container = 2131558701;
			
			// aapt resource value: 0x7f0c0165
			public const int container_container = 2131558757;
			
			// aapt resource value: 0x7f0c0298
			public const int container_panel = 2131559064;
			
			// aapt resource value: 0x7f0c02c9
			public const int content = 2131559113;
			
			// aapt resource value: 0x7f0c00ac
			public const int contentPanel = 2131558572;
			
			// aapt resource value: 0x7f0c0123
			public const int content_container = 2131558691;
			
			// aapt resource value: 0x7f0c01b2
			public const int content_description = 2131558834;
			
			// aapt resource value: 0x7f0c029a
			public const int content_panel = 2131559066;
			
			// aapt resource value: 0x7f0c01b4
			public const int control_container = 2131558836;
			
			// aapt resource value: 0x7f0c0229
			public const int cook_now = 2131558953;
			
			// aapt resource value: 0x7f0c01c0
			public const int coordinator = 2131558848;
			
			// aapt resource value: 0x7f0c00ee
			public const int coordinator_root = 2131558638;
			
			// aapt resource value: 0x7f0c025a
			public const int copy_button = 2131559002;
			
			// aapt resource value: 0x7f0c01d3
			public const int count_selector = 2131558867;
			
			// aapt resource value: 0x7f0c01d5
			public const int counter_container = 2131558869;
			
			// aapt resource value: 0x7f0c010d
			public const int current_image_server = 2131558669;
			
			// aapt resource value: 0x7f0c00b3
			public const int custom = 2131558579;
			
			// aapt resource value: 0x7f0c00b2
			public const int customPanel = 2131558578;
			
			// aapt resource value: 0x7f0c02b3
			public const int custom_rating = 2131559091;
			
			// aapt resource value: 0x7f0c0220
			public const int custom_text = 2131558944;
			
			// aapt resource value: 0x7f0c00d5
			public const int cvv_about = 2131558613;
			
			// aapt resource value: 0x7f0c00d4
			public const int cvv_input_wrapper = 2131558612;
			
			// aapt resource value: 0x7f0c0029
			public const int dark = 2131558441;
			
			// aapt resource value: 0x7f0c0292
			public const int date_pick_recyclerview = 2131559058;
			
			// aapt resource value: 0x7f0c02fc
			public const int date_picker = 2131559164;
			
			// aapt resource value: 0x7f0c028d
			public const int date_picker_month_day_title = 2131559053;
			
			// aapt resource value: 0x7f0c028c
			public const int date_picker_year_title = 2131559052;
			
			// aapt resource value: 0x7f0c0105
			public const int debug_server_url = 2131558661;
			
			// aapt resource value: 0x7f0c00c0
			public const int decor_content_parent = 2131558592;
			
			// aapt resource value: 0x7f0c00a6
			public const int default_activity_button = 2131558566;
			
			// aapt resource value: 0x7f0c0112
			public const int delete_all_images = 2131558674;
			
			// aapt resource value: 0x7f0c0288
			public const int delete_icon = 2131559048;
			
			// aapt resource value: 0x7f0c02ef
			public const int delete_payment_method = 2131559151;
			
			// aapt resource value: 0x7f0c0318
			public const int delete_photo = 2131559192;
			
			// aapt resource value: 0x7f0c009b
			public const int delivery = 2131558555;
			
			// aapt resource value: 0x7f0c01ef
			public const int delivery_address = 2131558895;
			
			// aapt resource value: 0x7f0c01b8
			public const int delivery_bottom_panel = 2131558840;
			
			// aapt resource value: 0x7f0c011a
			public const int delivery_controls_container = 2131558682;
			
			// aapt resource value: 0x7f0c011c
			public const int delivery_controls_panel = 2131558684;
			
			// aapt resource value: 0x7f0c01ed
			public const int delivery_date = 2131558893;
			
			// aapt resource value: 0x7f0c01f0
			public const int delivery_price = 2131558896;
			
			// aapt resource value: 0x7f0c01bb
			public const int delivery_sum_text_view = 2131558843;
			
			// aapt resource value: 0x7f0c0224
			public const int delivery_time = 2131558948;
			
			// aapt resource value: 0x7f0c0223
			public const int delivery_time_header = 2131558947;
			
			// aapt resource value: 0x7f0c0131
			public const int delivery_warning = 2131558705;
			
			// aapt resource value: 0x7f0c021b
			public const int description = 2131558939;
			
			// aapt resource value: 0x7f0c00f5
			public const int description_container = 2131558645;
			
			// aapt resource value: 0x7f0c02c3
			public const int description_item = 2131559107;
			
			// aapt resource value: 0x7f0c0122
			public const int description_webview = 2131558690;
			
			// aapt resource value: 0x7f0c01c2
			public const int design_bottom_sheet = 2131558850;
			
			// aapt resource value: 0x7f0c01c9
			public const int design_menu_item_action_area = 2131558857;
			
			// aapt resource value: 0x7f0c01c8
			public const int design_menu_item_action_area_stub = 2131558856;
			
			// aapt resource value: 0x7f0c01c7
			public const int design_menu_item_text = 2131558855;
			
			// aapt resource value: 0x7f0c01c6
			public const int design_navigation_view = 2131558854;
			
			// aapt resource value: 0x7f0c00de
			public const int detalization_header = 2131558622;
			
			// aapt resource value: 0x7f0c00df
			public const int detalization_value = 2131558623;
			
			// aapt resource value: 0x7f0c00dd
			public const int detalization_view = 2131558621;
			
			// aapt resource value: 0x7f0c0296
			public const int dialog_card_view = 2131559062;
			
			// aapt resource value: 0x7f0c01cd
			public const int dialog_header = 2131558861;
			
			// aapt resource value: 0x7f0c02f1
			public const int dialog_title = 2131559153;
			
			// aapt resource value: 0x7f0c0295
			public const int dialog_top_level = 2131559061;
			
			// aapt resource value: 0x7f0c0156
			public const int digital_code = 2131558742;
			
			// aapt resource value: 0x7f0c0153
			public const int digital_code_container = 2131558739;
			
			// aapt resource value: 0x7f0c0155
			public const int digital_code_hint_text = 2131558741;
			
			// aapt resource value: 0x7f0c009c
			public const int digital_ordering = 2131558556;
			
			// aapt resource value: 0x7f0c020e
			public const int direction_button = 2131558926;
			
			// aapt resource value: 0x7f0c0143
			public const int direction_fab = 2131558723;
			
			// aapt resource value: 0x7f0c006f
			public const int disableHome = 2131558511;
			
			// aapt resource value: 0x7f0c014a
			public const int disagree = 2131558730;
			
			// aapt resource value: 0x7f0c0051
			public const int display_always = 2131558481;
			
			// aapt resource value: 0x7f0c0144
			public const int distance_text = 2131558724;
			
			// aapt resource value: 0x7f0c0248
			public const int divider_line_horizontal_1 = 2131558984;
			
			// aapt resource value: 0x7f0c024d
			public const int divider_line_horizontal_2 = 2131558989;
			
			// aapt resource value: 0x7f0c024b
			public const int divider_line_vertical = 2131558987;
			
			// aapt resource value: 0x7f0c01db
			public const int do_category_card = 2131558875;
			
			// aapt resource value: 0x7f0c0039
			public const int donate_with = 2131558457;
			
			// aapt resource value: 0x7f0c003a
			public const int donate_with_google = 2131558458;
			
			// aapt resource value: 0x7f0c02d6
			public const int drawer_container = 2131559126;
			
			// aapt resource value: 0x7f0c02db
			public const int drawer_footer = 2131559131;
			
			// aapt resource value: 0x7f0c0241
			public const int drawer_layout = 2131558977;
			
			// aapt resource value: 0x7f0c013b
			public const int drive_thru_warning = 2131558715;
			
			// aapt resource value: 0x7f0c016d
			public const int dynamic_wallet_button_fragment = 2131558765;
			
			// aapt resource value: 0x7f0c0317
			public const int edit_photo = 2131559191;
			
			// aapt resource value: 0x7f0c00c4
			public const int edit_query = 2131558596;
			
			// aapt resource value: 0x7f0c0239
			public const int edit_text = 2131558969;
			
			// aapt resource value: 0x7f0c0238
			public const int edit_text_container = 2131558968;
			
			// aapt resource value: 0x7f0c0178
			public const int elua_text = 2131558776;
			
			// aapt resource value: 0x7f0c016f
			public const int empty_container = 2131558767;
			
			// aapt resource value: 0x7f0c0172
			public const int empty_description = 2131558770;
			
			// aapt resource value: 0x7f0c0170
			public const int empty_image = 2131558768;
			
			// aapt resource value: 0x7f0c0171
			public const int empty_title = 2131558769;
			
			// aapt resource value: 0x7f0c0068
			public const int end = 2131558504;
			
			// aapt resource value: 0x7f0c02ed
			public const int end_padder = 2131559149;
			
			// aapt resource value: 0x7f0c0089
			public const int enterAlways = 2131558537;
			
			// aapt resource value: 0x7f0c008a
			public const int enterAlwaysCollapsed = 2131558538;
			
			// aapt resource value: 0x7f0c0211
			public const int error_edit_text = 2131558929;
			
			// aapt resource value: 0x7f0c008b
			public const int exitUntilCollapsed = 2131558539;
			
			// aapt resource value: 0x7f0c00a4
			public const int expand_activities_button = 2131558564;
			
			// aapt resource value: 0x7f0c01ea
			public const int expandable_arrow = 2131558890;
			
			// aapt resource value: 0x7f0c00b8
			public const int expanded_menu = 2131558584;
			
			// aapt resource value: 0x7f0c029c
			public const int extra_line = 2131559068;
			
			// aapt resource value: 0x7f0c029e
			public const int extra_space = 2131559070;
			
			// aapt resource value: 0x7f0c0280
			public const int extra_text = 2131559040;
			
			// aapt resource value: 0x7f0c0148
			public const int fab = 2131558728;
			
			// aapt resource value: 0x7f0c0150
			public const int fab_location = 2131558736;
			
			// aapt resource value: 0x7f0c01fd
			public const int feedback_full_view = 2131558909;
			
			// aapt resource value: 0x7f0c01fe
			public const int feedback_hint_text = 2131558910;
			
			// aapt resource value: 0x7f0c02b1
			public const int feedback_message_container = 2131559089;
			
			// aapt resource value: 0x7f0c0203
			public const int feedback_outlet_button = 2131558915;
			
			// aapt resource value: 0x7f0c0202
			public const int feedback_outlet_input = 2131558914;
			
			// aapt resource value: 0x7f0c0201
			public const int feedback_outlet_input_wrapper = 2131558913;
			
			// aapt resource value: 0x7f0c0200
			public const int feedback_outlet_view = 2131558912;
			
			// aapt resource value: 0x7f0c0205
			public const int feedback_text_input = 2131558917;
			
			// aapt resource value: 0x7f0c0204
			public const int feedback_text_input_wrapper = 2131558916;
			
			// aapt resource value: 0x7f0c01f7
			public const int feedback_toolbar = 2131558903;
			
			// aapt resource value: 0x7f0c0217
			public const int fields_layout = 2131558935;
			
			// aapt resource value: 0x7f0c0069
			public const int fill = 2131558505;
			
			// aapt resource value: 0x7f0c006a
			public const int fill_horizontal = 2131558506;
			
			// aapt resource value: 0x7f0c006b
			public const int fill_vertical = 2131558507;
			
			// aapt resource value: 0x7f0c00d9
			public const int first_header = 2131558617;
			
			// aapt resource value: 0x7f0c00da
			public const int first_value = 2131558618;
			
			// aapt resource value: 0x7f0c0092
			public const int @fixed = 2131558546;
			
			// aapt resource value: 0x7f0c01ff
			public const int focus_catcher = 2131558911;
			
			// aapt resource value: 0x7f0c0096
			public const int forever = 2131558550;
			
			// aapt resource value: 0x7f0c009d
			public const int form_card = 2131558557;
			
			// aapt resource value: 0x7f0c014c
			public const int fragment_container = 2131558732;
			
			// aapt resource value: 0x7f0c01e4
			public const int free_modifier_description = 2131558884;
			
			// aapt resource value: 0x7f0c0124
			public const int full_delivery_container = 2131558692;
			
			// aapt resource value: 0x7f0c0245
			public const int full_section_container = 2131558981;
			
			// aapt resource value: 0x7f0c0303
			public const int get_later = 2131559171;
			
			// aapt resource value: 0x7f0c0282
			public const int get_points_container = 2131559042;
			
			// aapt resource value: 0x7f0c000a
			public const int ghost_view = 2131558410;
			
			// aapt resource value: 0x7f0c009e
			public const int gift = 2131558558;
			
			// aapt resource value: 0x7f0c025c
			public const int gift_description = 2131559004;
			
			// aapt resource value: 0x7f0c022d
			public const int gift_is_done = 2131558957;
			
			// aapt resource value: 0x7f0c0230
			public const int gift_name = 2131558960;
			
			// aapt resource value: 0x7f0c022f
			public const int gift_name_header = 2131558959;
			
			// aapt resource value: 0x7f0c0232
			public const int gift_price = 2131558962;
			
			// aapt resource value: 0x7f0c0231
			public const int gift_price_header = 2131558961;
			
			// aapt resource value: 0x7f0c025b
			public const int gift_title = 2131559003;
			
			// aapt resource value: 0x7f0c028a
			public const int google_stub = 2131559050;
			
			// aapt resource value: 0x7f0c0040
			public const int google_wallet_classic = 2131558464;
			
			// aapt resource value: 0x7f0c0041
			public const int google_wallet_grayscale = 2131558465;
			
			// aapt resource value: 0x7f0c0042
			public const int google_wallet_monochrome = 2131558466;
			
			// aapt resource value: 0x7f0c00fb
			public const int gradient_overlay = 2131558651;
			
			// aapt resource value: 0x7f0c0043
			public const int grayscale = 2131558467;
			
			// aapt resource value: 0x7f0c0025
			public const int group_modifiers_container = 2131558437;
			
			// aapt resource value: 0x7f0c0185
			public const int header = 2131558789;
			
			// aapt resource value: 0x7f0c021e
			public const int header_container = 2131558942;
			
			// aapt resource value: 0x7f0c0299
			public const int header_panel = 2131559065;
			
			// aapt resource value: 0x7f0c0246
			public const int header_section = 2131558982;
			
			// aapt resource value: 0x7f0c01fa
			public const int header_text = 2131558906;
			
			// aapt resource value: 0x7f0c01f9
			public const int helper_scrollview = 2131558905;
			
			// aapt resource value: 0x7f0c030b
			public const int hint_container = 2131559179;
			
			// aapt resource value: 0x7f0c030c
			public const int hint_icon = 2131559180;
			
			// aapt resource value: 0x7f0c0169
			public const int hint_payment_button = 2131558761;
			
			// aapt resource value: 0x7f0c030d
			public const int hint_text = 2131559181;
			
			// aapt resource value: 0x7f0c002b
			public const int holo_dark = 2131558443;
			
			// aapt resource value: 0x7f0c002c
			public const int holo_light = 2131558444;
			
			// aapt resource value: 0x7f0c0005
			public const int home = 2131558405;
			
			// aapt resource value: 0x7f0c0070
			public const int homeAsUp = 2131558512;
			
			// aapt resource value: 0x7f0c0060
			public const int horizontal = 2131558496;
			
			// aapt resource value: 0x7f0c01f2
			public const int horizontal_line = 2131558898;
			
			// aapt resource value: 0x7f0c013d
			public const int hours_icon = 2131558717;
			
			// aapt resource value: 0x7f0c0046
			public const int hybrid = 2131558470;
			
			// aapt resource value: 0x7f0c00a8
			public const int icon = 2131558568;
			
			// aapt resource value: 0x7f0c017b
			public const int icon_call = 2131558779;
			
			// aapt resource value: 0x7f0c02ec
			public const int icon_group = 2131559148;
			
			// aapt resource value: 0x7f0c0114
			public const int icon_no_elements = 2131558676;
			
			// aapt resource value: 0x7f0c004c
			public const int icon_only = 2131558476;
			
			// aapt resource value: 0x7f0c01d2
			public const int icon_place = 2131558866;
			
			// aapt resource value: 0x7f0c0086
			public const int ifRoom = 2131558534;
			
			// aapt resource value: 0x7f0c00a5
			public const int image = 2131558565;
			
			// aapt resource value: 0x7f0c0218
			public const int image_container = 2131558936;
			
			// aapt resource value: 0x7f0c027e
			public const int image_item = 2131559038;
			
			// aapt resource value: 0x7f0c010b
			public const int image_server_label = 2131558667;
			
			// aapt resource value: 0x7f0c02a2
			public const int indicator = 2131559074;
			
			// aapt resource value: 0x7f0c02e8
			public const int info = 2131559144;
			
			// aapt resource value: 0x7f0c02ce
			public const int info_button = 2131559118;
			
			// aapt resource value: 0x7f0c02cd
			public const int info_button_container = 2131559117;
			
			// aapt resource value: 0x7f0c005b
			public const int inline = 2131558491;
			
			// aapt resource value: 0x7f0c02a1
			public const int inner_recyclerview = 2131559073;
			
			// aapt resource value: 0x7f0c0237
			public const int input_code_subtitle = 2131558967;
			
			// aapt resource value: 0x7f0c0263
			public const int input_email = 2131559011;
			
			// aapt resource value: 0x7f0c0265
			public const int input_message = 2131559013;
			
			// aapt resource value: 0x7f0c0262
			public const int input_name = 2131559010;
			
			// aapt resource value: 0x7f0c0270
			public const int input_password = 2131559024;
			
			// aapt resource value: 0x7f0c0264
			public const int input_subject = 2131559012;
			
			// aapt resource value: 0x7f0c023f
			public const int invite_friend_header = 2131558975;
			
			// aapt resource value: 0x7f0c01eb
			public const int is_selected = 2131558891;
			
			// aapt resource value: 0x7f0c0097
			public const int italic = 2131558551;
			
			// aapt resource value: 0x7f0c01f1
			public const int item_desctiption = 2131558897;
			
			// aapt resource value: 0x7f0c0286
			public const int item_first_line = 2131559046;
			
			// aapt resource value: 0x7f0c01d4
			public const int item_header_text = 2131558868;
			
			// aapt resource value: 0x7f0c0285
			public const int item_icon = 2131559045;
			
			// aapt resource value: 0x7f0c00f1
			public const int item_image = 2131558641;
			
			// aapt resource value: 0x7f0c00f7
			public const int item_name = 2131558647;
			
			// aapt resource value: 0x7f0c0208
			public const int item_preview_icon = 2131558920;
			
			// aapt resource value: 0x7f0c01b7
			public const int item_preview_text = 2131558839;
			
			// aapt resource value: 0x7f0c01b5
			public const int item_price = 2131558837;
			
			// aapt resource value: 0x7f0c01b6
			public const int item_remove = 2131558838;
			
			// aapt resource value: 0x7f0c0287
			public const int item_second_line = 2131559047;
			
			// aapt resource value: 0x7f0c027d
			public const int item_text = 2131559037;
			
			// aapt resource value: 0x7f0c0000
			public const int item_touch_helper_previous_elevation = 2131558400;
			
			// aapt resource value: 0x7f0c00fc
			public const int keypad_container = 2131558652;
			
			// aapt resource value: 0x7f0c01f3
			public const int label = 2131558899;
			
			// aapt resource value: 0x7f0c0277
			public const int label_author = 2131559031;
			
			// aapt resource value: 0x7f0c0278
			public const int label_date = 2131559032;
			
			// aapt resource value: 0x7f0c026a
			public const int label_last_updated = 2131559018;
			
			// aapt resource value: 0x7f0c025f
			public const int label_message = 2131559007;
			
			// aapt resource value: 0x7f0c0279
			public const int label_text = 2131559033;
			
			// aapt resource value: 0x7f0c0273
			public const int label_title = 2131559027;
			
			// aapt resource value: 0x7f0c0274
			public const int label_version = 2131559028;
			
			// aapt resource value: 0x7f0c0053
			public const int large = 2131558483;
			
			// aapt resource value: 0x7f0c01bf
			public const int largeLabel = 2131558847;
			
			// aapt resource value: 0x7f0c0181
			public const int last_sync_text = 2131558785;
			
			// aapt resource value: 0x7f0c0180
			public const int last_sync_tile = 2131558784;
			
			// aapt resource value: 0x7f0c02b2
			public const int leave_feedback_header_text = 2131559090;
			
			// aapt resource value: 0x7f0c005e
			public const int left = 2131558494;
			
			// aapt resource value: 0x7f0c02cf
			public const int left_button = 2131559119;
			
			// aapt resource value: 0x7f0c0176
			public const int less_more_button = 2131558774;
			
			// aapt resource value: 0x7f0c002a
			public const int light = 2131558442;
			
			// aapt resource value: 0x7f0c0017
			public const int line1 = 2131558423;
			
			// aapt resource value: 0x7f0c0018
			public const int line3 = 2131558424;
			
			// aapt resource value: 0x7f0c0254
			public const int linked_accounts_layout = 2131558996;
			
			// aapt resource value: 0x7f0c006d
			public const int listMode = 2131558509;
			
			// aapt resource value: 0x7f0c027a
			public const int list_attachments = 2131559034;
			
			// aapt resource value: 0x7f0c012b
			public const int list_container = 2131558699;
			
			// aapt resource value: 0x7f0c026e
			public const int list_feedback_messages = 2131559022;
			
			// aapt resource value: 0x7f0c02a0
			public const int list_header_image = 2131559072;
			
			// aapt resource value: 0x7f0c02b7
			public const int list_image = 2131559095;
			
			// aapt resource value: 0x7f0c00a7
			public const int list_item = 2131558567;
			
			// aapt resource value: 0x7f0c0024
			public const int loading_image_view_id = 2131558436;
			
			// aapt resource value: 0x7f0c0135
			public const int location_fab = 2131558709;
			
			// aapt resource value: 0x7f0c0321
			public const int log_out = 2131559201;
			
			// aapt resource value: 0x7f0c0173
			public const int logo_image = 2131558771;
			
			// aapt resource value: 0x7f0c003b
			public const int logo_only = 2131558459;
			
			// aapt resource value: 0x7f0c001d
			public const int lottie_layer_name = 2131558429;
			
			// aapt resource value: 0x7f0c0213
			public const int lottie_view = 2131558931;
			
			// aapt resource value: 0x7f0c0023
			public const int loyalty_notification = 2131558435;
			
			// aapt resource value: 0x7f0c0320
			public const int main_points = 2131559200;
			
			// aapt resource value: 0x7f0c0242
			public const int main_screen_list = 2131558978;
			
			// aapt resource value: 0x7f0c0157
			public const int mapWithOverlay = 2131558743;
			
			// aapt resource value: 0x7f0c012e
			public const int map_container = 2131558702;
			
			// aapt resource value: 0x7f0c0207
			public const int map_with_overlay = 2131558919;
			
			// aapt resource value: 0x7f0c0158
			public const int marker_description = 2131558744;
			
			// aapt resource value: 0x7f0c031c
			public const int masked = 2131559196;
			
			// aapt resource value: 0x7f0c0033
			public const int match_parent = 2131558451;
			
			// aapt resource value: 0x7f0c02e1
			public const int media_actions = 2131559137;
			
			// aapt resource value: 0x7f0c0117
			public const int menu_card_image = 2131558679;
			
			// aapt resource value: 0x7f0c0120
			public const int menu_card_order = 2131558688;
			
			// aapt resource value: 0x7f0c011b
			public const int menu_card_price = 2131558683;
			
			// aapt resource value: 0x7f0c0316
			public const int message = 2131559190;
			
			// aapt resource value: 0x7f0c0300
			public const int message_header = 2131559168;
			
			// aapt resource value: 0x7f0c02ff
			public const int message_header_icon = 2131559167;
			
			// aapt resource value: 0x7f0c0301
			public const int message_text = 2131559169;
			
			// aapt resource value: 0x7f0c02c6
			public const int messenger_send_button = 2131559110;
			
			// aapt resource value: 0x7f0c0146
			public const int microphone_button = 2131558726;
			
			// aapt resource value: 0x7f0c007d
			public const int middle = 2131558525;
			
			// aapt resource value: 0x7f0c0091
			public const int mini = 2131558545;
			
			// aapt resource value: 0x7f0c011f
			public const int minus_button = 2131558687;
			
			// aapt resource value: 0x7f0c01e9
			public const int modifier_group_description = 2131558889;
			
			// aapt resource value: 0x7f0c01e6
			public const int modifier_group_name = 2131558886;
			
			// aapt resource value: 0x7f0c01e5
			public const int modifier_header = 2131558885;
			
			// aapt resource value: 0x7f0c0137
			public const int modifiers_container = 2131558711;
			
			// aapt resource value: 0x7f0c01e7
			public const int modifiers_count = 2131558887;
			
			// aapt resource value: 0x7f0c0044
			public const int monochrome = 2131558468;
			
			// aapt resource value: 0x7f0c0293
			public const int month_pick_recyclerview = 2131559059;
			
			// aapt resource value: 0x7f0c02d3
			public const int multicode_count = 2131559123;
			
			// aapt resource value: 0x7f0c02d2
			public const int multicode_minus_button = 2131559122;
			
			// aapt resource value: 0x7f0c02d4
			public const int multicode_plus_button = 2131559124;
			
			// aapt resource value: 0x7f0c02d1
			public const int multicode_selector_panel = 2131559121;
			
			// aapt resource value: 0x7f0c0076
			public const int multiply = 2131558518;
			
			// aapt resource value: 0x7f0c00eb
			public const int navigation_buttons = 2131558635;
			
			// aapt resource value: 0x7f0c02ca
			public const int navigation_buttons_layout = 2131559114;
			
			// aapt resource value: 0x7f0c01c5
			public const int navigation_header_container = 2131558853;
			
			// aapt resource value: 0x7f0c00e9
			public const int need_to_pay_header = 2131558633;
			
			// aapt resource value: 0x7f0c00ea
			public const int need_to_pay_value = 2131558634;
			
			// aapt resource value: 0x7f0c00e8
			public const int need_to_pay_view = 2131558632;
			
			// aapt resource value: 0x7f0c0250
			public const int nested_scroll_container = 2131558992;
			
			// aapt resource value: 0x7f0c00f4
			public const int nested_scroll_view = 2131558644;
			
			// aapt resource value: 0x7f0c027b
			public const int network_icon = 2131559035;
			
			// aapt resource value: 0x7f0c027c
			public const int network_title = 2131559036;
			
			// aapt resource value: 0x7f0c0087
			public const int never = 2131558535;
			
			// aapt resource value: 0x7f0c0052
			public const int never_display = 2131558482;
			
			// aapt resource value: 0x7f0c0307
			public const int no_another_city = 2131559175;
			
			// aapt resource value: 0x7f0c0125
			public const int no_elements_container = 2131558693;
			
			// aapt resource value: 0x7f0c0126
			public const int no_elements_header = 2131558694;
			
			// aapt resource value: 0x7f0c0127
			public const int no_elements_text = 2131558695;
			
			// aapt resource value: 0x7f0c0188
			public const int no_unpaid_bills = 2131558792;
			
			// aapt resource value: 0x7f0c0027
			public const int none = 2131558439;
			
			// aapt resource value: 0x7f0c0047
			public const int normal = 2131558471;
			
			// aapt resource value: 0x7f0c02b4
			public const int not_now_button = 2131559092;
			
			// aapt resource value: 0x7f0c02ea
			public const int notification_background = 2131559146;
			
			// aapt resource value: 0x7f0c02e4
			public const int notification_main_column = 2131559140;
			
			// aapt resource value: 0x7f0c02e3
			public const int notification_main_column_container = 2131559139;
			
			// aapt resource value: 0x7f0c029f
			public const int notification_switch = 2131559071;
			
			// aapt resource value: 0x7f0c020c
			public const int number_value = 2131558924;
			
			// aapt resource value: 0x7f0c02f6
			public const int offline_title = 2131559158;
			
			// aapt resource value: 0x7f0c02f4
			public const int online_title = 2131559156;
			
			// aapt resource value: 0x7f0c0055
			public const int open_graph = 2131558485;
			
			// aapt resource value: 0x7f0c0228
			public const int order_address = 2131558952;
			
			// aapt resource value: 0x7f0c0227
			public const int order_address_header = 2131558951;
			
			// aapt resource value: 0x7f0c02ae
			public const int order_header = 2131559086;
			
			// aapt resource value: 0x7f0c02af
			public const int order_hint = 2131559087;
			
			// aapt resource value: 0x7f0c012a
			public const int order_list_container = 2131558698;
			
			// aapt resource value: 0x7f0c0226
			public const int order_number = 2131558950;
			
			// aapt resource value: 0x7f0c0225
			public const int order_number_header = 2131558949;
			
			// aapt resource value: 0x7f0c01ec
			public const int order_type_icon = 2131558892;
			
			// aapt resource value: 0x7f0c013a
			public const int outlet_address = 2131558714;
			
			// aapt resource value: 0x7f0c0139
			public const int outlet_name = 2131558713;
			
			// aapt resource value: 0x7f0c013c
			public const int outlet_working_hours_container = 2131558716;
			
			// aapt resource value: 0x7f0c0159
			public const int outlets_address = 2131558745;
			
			// aapt resource value: 0x7f0c015a
			public const int outlets_address_icon = 2131558746;
			
			// aapt resource value: 0x7f0c015b
			public const int outlets_address_text = 2131558747;
			
			// aapt resource value: 0x7f0c015c
			public const int outlets_metro = 2131558748;
			
			// aapt resource value: 0x7f0c015d
			public const int outlets_metro_icon = 2131558749;
			
			// aapt resource value: 0x7f0c015e
			public const int outlets_metro_text = 2131558750;
			
			// aapt resource value: 0x7f0c0162
			public const int outlets_opening_hours = 2131558754;
			
			// aapt resource value: 0x7f0c0163
			public const int outlets_opening_hours_icon = 2131558755;
			
			// aapt resource value: 0x7f0c0164
			public const int outlets_opening_hours_text = 2131558756;
			
			// aapt resource value: 0x7f0c015f
			public const int outlets_phones = 2131558751;
			
			// aapt resource value: 0x7f0c0160
			public const int outlets_phones_icon = 2131558752;
			
			// aapt resource value: 0x7f0c0161
			public const int outlets_phones_text_container = 2131558753;
			
			// aapt resource value: 0x7f0c0138
			public const int overlay = 2131558712;
			
			// aapt resource value: 0x7f0c018e
			public const int padding_view = 2131558798;
			
			// aapt resource value: 0x7f0c0056
			public const int page = 2131558486;
			
			// aapt resource value: 0x7f0c02a4
			public const int pager = 2131559076;
			
			// aapt resource value: 0x7f0c0297
			public const int panel_scroll = 2131559063;
			
			// aapt resource value: 0x7f0c008e
			public const int parallax = 2131558542;
			
			// aapt resource value: 0x7f0c00ab
			public const int parentPanel = 2131558571;
			
			// aapt resource value: 0x7f0c000b
			public const int parent_matrix = 2131558411;
			
			// aapt resource value: 0x7f0c0107
			public const int partner_id_input = 2131558663;
			
			// aapt resource value: 0x7f0c018f
			public const int pay_button = 2131558799;
			
			// aapt resource value: 0x7f0c0190
			public const int pay_button_text = 2131558800;
			
			// aapt resource value: 0x7f0c016a
			public const int payment_button = 2131558762;
			
			// aapt resource value: 0x7f0c02ee
			public const int payment_method_name = 2131559150;
			
			// aapt resource value: 0x7f0c02f0
			public const int payment_method_radio = 2131559152;
			
			// aapt resource value: 0x7f0c0253
			public const int payment_methods = 2131558995;
			
			// aapt resource value: 0x7f0c016e
			public const int payments_list = 2131558766;
			
			// aapt resource value: 0x7f0c02f2
			public const int payments_list_container = 2131559154;
			
			// aapt resource value: 0x7f0c02f7
			public const int payments_list_offline = 2131559159;
			
			// aapt resource value: 0x7f0c02f5
			public const int payments_list_online = 2131559157;
			
			// aapt resource value: 0x7f0c02f3
			public const int payments_list_radio_group = 2131559155;
			
			// aapt resource value: 0x7f0c02a9
			public const int period_badge_offer = 2131559081;
			
			// aapt resource value: 0x7f0c02aa
			public const int period_bage = 2131559082;
			
			// aapt resource value: 0x7f0c02ab
			public const int period_present_text = 2131559083;
			
			// aapt resource value: 0x7f0c013f
			public const int phone_container = 2131558719;
			
			// aapt resource value: 0x7f0c01f5
			public const int phone_hint = 2131558901;
			
			// aapt resource value: 0x7f0c0140
			public const int phone_icon = 2131558720;
			
			// aapt resource value: 0x7f0c01f4
			public const int phone_number = 2131558900;
			
			// aapt resource value: 0x7f0c0141
			public const int phone_text = 2131558721;
			
			// aapt resource value: 0x7f0c02fb
			public const int pickers_container = 2131559163;
			
			// aapt resource value: 0x7f0c008f
			public const int pin = 2131558543;
			
			// aapt resource value: 0x7f0c01cf
			public const int place_container = 2131558863;
			
			// aapt resource value: 0x7f0c0121
			public const int plus_button = 2131558689;
			
			// aapt resource value: 0x7f0c0134
			public const int point_map = 2131558708;
			
			// aapt resource value: 0x7f0c0216
			public const int points = 2131558934;
			
			// aapt resource value: 0x7f0c0215
			public const int points_container = 2131558933;
			
			// aapt resource value: 0x7f0c016b
			public const int postpayment_views_container = 2131558763;
			
			// aapt resource value: 0x7f0c0168
			public const int prepayment_views_container = 2131558760;
			
			// aapt resource value: 0x7f0c0119
			public const int preview_text = 2131558681;
			
			// aapt resource value: 0x7f0c018d
			public const int price = 2131558797;
			
			// aapt resource value: 0x7f0c0196
			public const int price_coin = 2131558806;
			
			// aapt resource value: 0x7f0c02cb
			public const int price_container = 2131559115;
			
			// aapt resource value: 0x7f0c0195
			public const int price_text = 2131558805;
			
			// aapt resource value: 0x7f0c0142
			public const int process_description = 2131558722;
			
			// aapt resource value: 0x7f0c002d
			public const int production = 2131558445;
			
			// aapt resource value: 0x7f0c017d
			public const int profile_identifier_text = 2131558781;
			
			// aapt resource value: 0x7f0c017c
			public const int profile_identifier_tile = 2131558780;
			
			// aapt resource value: 0x7f0c019b
			public const int progress_bar = 2131558811;
			
			// aapt resource value: 0x7f0c0006
			public const int progress_circular = 2131558406;
			
			// aapt resource value: 0x7f0c0007
			public const int progress_horizontal = 2131558407;
			
			// aapt resource value: 0x7f0c023d
			public const int promocode = 2131558973;
			
			// aapt resource value: 0x7f0c023c
			public const int promocode_container = 2131558972;
			
			// aapt resource value: 0x7f0c023e
			public const int promocode_icon = 2131558974;
			
			// aapt resource value: 0x7f0c0154
			public const int qr_code = 2131558740;
			
			// aapt resource value: 0x7f0c0197
			public const int qr_code_digital = 2131558807;
			
			// aapt resource value: 0x7f0c00f2
			public const int qr_code_digital_view = 2131558642;
			
			// aapt resource value: 0x7f0c0244
			public const int questions_container = 2131558980;
			
			// aapt resource value: 0x7f0c00bb
			public const int radio = 2131558587;
			
			// aapt resource value: 0x7f0c0103
			public const int radio_autotest = 2131558659;
			
			// aapt resource value: 0x7f0c020f
			public const int radio_group = 2131558927;
			
			// aapt resource value: 0x7f0c00ff
			public const int radio_group_servers = 2131558655;
			
			// aapt resource value: 0x7f0c0102
			public const int radio_priemka = 2131558658;
			
			// aapt resource value: 0x7f0c0100
			public const int radio_release = 2131558656;
			
			// aapt resource value: 0x7f0c0101
			public const int radio_test = 2131558657;
			
			// aapt resource value: 0x7f0c0104
			public const int radio_zukov = 2131558660;
			
			// aapt resource value: 0x7f0c0206
			public const int rate_button = 2131558918;
			
			// aapt resource value: 0x7f0c01fb
			public const int ratingbar = 2131558907;
			
			// aapt resource value: 0x7f0c021f
			public const int ready_icon = 2131558943;
			
			// aapt resource value: 0x7f0c0167
			public const int receipt_border = 2131558759;
			
			// aapt resource value: 0x7f0c0236
			public const int recycler_container = 2131558966;
			
			// aapt resource value: 0x7f0c01b3
			public const int recycler_content = 2131558835;
			
			// aapt resource value: 0x7f0c0128
			public const int recycler_view = 2131558696;
			
			// aapt resource value: 0x7f0c019a
			public const int refresh_button = 2131558810;
			
			// aapt resource value: 0x7f0c017a
			public const int refresh_container = 2131558778;
			
			// aapt resource value: 0x7f0c0113
			public const int refresh_push_token = 2131558675;
			
			// aapt resource value: 0x7f0c0258
			public const int repeat_button = 2131559000;
			
			// aapt resource value: 0x7f0c01e8
			public const int required_label = 2131558888;
			
			// aapt resource value: 0x7f0c0098
			public const int restart = 2131558552;
			
			// aapt resource value: 0x7f0c0099
			public const int reverse = 2131558553;
			
			// aapt resource value: 0x7f0c005f
			public const int right = 2131558495;
			
			// aapt resource value: 0x7f0c02cc
			public const int right_anchor = 2131559116;
			
			// aapt resource value: 0x7f0c02d0
			public const int right_button = 2131559120;
			
			// aapt resource value: 0x7f0c02e9
			public const int right_icon = 2131559145;
			
			// aapt resource value: 0x7f0c02e5
			public const int right_side = 2131559141;
			
			// aapt resource value: 0x7f0c0184
			public const int root = 2131558788;
			
			// aapt resource value: 0x7f0c012c
			public const int root_layout = 2131558700;
			
			// aapt resource value: 0x7f0c0026
			public const int root_screen_fragment_container = 2131558438;
			
			// aapt resource value: 0x7f0c01e0
			public const int round_delivery_badge_text = 2131558880;
			
			// aapt resource value: 0x7f0c01df
			public const int round_delivery_badge_view = 2131558879;
			
			// aapt resource value: 0x7f0c002e
			public const int sandbox = 2131558446;
			
			// aapt resource value: 0x7f0c0048
			public const int satellite = 2131558472;
			
			// aapt resource value: 0x7f0c000c
			public const int save_image_matrix = 2131558412;
			
			// aapt resource value: 0x7f0c000d
			public const int save_non_transition_alpha = 2131558413;
			
			// aapt resource value: 0x7f0c000e
			public const int save_scale_type = 2131558414;
			
			// aapt resource value: 0x7f0c0077
			public const int screen = 2131558519;
			
			// aapt resource value: 0x7f0c008c
			public const int scroll = 2131558540;
			
			// aapt resource value: 0x7f0c00b1
			public const int scrollIndicatorDown = 2131558577;
			
			// aapt resource value: 0x7f0c00ad
			public const int scrollIndicatorUp = 2131558573;
			
			// aapt resource value: 0x7f0c00ae
			public const int scrollView = 2131558574;
			
			// aapt resource value: 0x7f0c0093
			public const int scrollable = 2131558547;
			
			// aapt resource value: 0x7f0c00c6
			public const int search_badge = 2131558598;
			
			// aapt resource value: 0x7f0c00c5
			public const int search_bar = 2131558597;
			
			// aapt resource value: 0x7f0c00c7
			public const int search_button = 2131558599;
			
			// aapt resource value: 0x7f0c00cc
			public const int search_close_btn = 2131558604;
			
			// aapt resource value: 0x7f0c00c8
			public const int search_edit_frame = 2131558600;
			
			// aapt resource value: 0x7f0c00ce
			public const int search_go_btn = 2131558606;
			
			// aapt resource value: 0x7f0c00c9
			public const int search_mag_icon = 2131558601;
			
			// aapt resource value: 0x7f0c00ca
			public const int search_plate = 2131558602;
			
			// aapt resource value: 0x7f0c00cb
			public const int search_src_text = 2131558603;
			
			// aapt resource value: 0x7f0c00cf
			public const int search_voice_btn = 2131558607;
			
			// aapt resource value: 0x7f0c023a
			public const int second_bottom_button = 2131558970;
			
			// aapt resource value: 0x7f0c02a5
			public const int section_background = 2131559077;
			
			// aapt resource value: 0x7f0c02bb
			public const int section_cards = 2131559099;
			
			// aapt resource value: 0x7f0c02a6
			public const int section_container = 2131559078;
			
			// aapt resource value: 0x7f0c02ba
			public const int section_description = 2131559098;
			
			// aapt resource value: 0x7f0c02b9
			public const int section_header = 2131559097;
			
			// aapt resource value: 0x7f0c02bc
			public const int section_header_text = 2131559100;
			
			// aapt resource value: 0x7f0c025d
			public const int section_wide_image = 2131559005;
			
			// aapt resource value: 0x7f0c02be
			public const int section_wide_itself = 2131559102;
			
			// aapt resource value: 0x7f0c025e
			public const int section_wide_second_text = 2131559006;
			
			// aapt resource value: 0x7f0c00d6
			public const int secure_service_image = 2131558614;
			
			// aapt resource value: 0x7f0c00d7
			public const int secure_service_text = 2131558615;
			
			// aapt resource value: 0x7f0c0309
			public const int select_city_char = 2131559177;
			
			// aapt resource value: 0x7f0c030a
			public const int select_city_title = 2131559178;
			
			// aapt resource value: 0x7f0c00d0
			public const int select_dialog_listview = 2131558608;
			
			// aapt resource value: 0x7f0c0106
			public const int select_partner_spinner = 2131558662;
			
			// aapt resource value: 0x7f0c0032
			public const int selectionDetails = 2131558450;
			
			// aapt resource value: 0x7f0c0111
			public const int send_logs_button = 2131558673;
			
			// aapt resource value: 0x7f0c010f
			public const int send_sync_button = 2131558671;
			
			// aapt resource value: 0x7f0c01cc
			public const int set_button = 2131558860;
			
			// aapt resource value: 0x7f0c00ba
			public const int shortcut = 2131558586;
			
			// aapt resource value: 0x7f0c0071
			public const int showCustom = 2131558513;
			
			// aapt resource value: 0x7f0c0072
			public const int showHome = 2131558514;
			
			// aapt resource value: 0x7f0c0073
			public const int showTitle = 2131558515;
			
			// aapt resource value: 0x7f0c0191
			public const int show_bill_button = 2131558801;
			
			// aapt resource value: 0x7f0c0192
			public const int show_bill_button_text = 2131558802;
			
			// aapt resource value: 0x7f0c02da
			public const int sidebar_bottom_items_container = 2131559130;
			
			// aapt resource value: 0x7f0c02d9
			public const int sidebar_top_items_container = 2131559129;
			
			// aapt resource value: 0x7f0c02d5
			public const int single_button = 2131559125;
			
			// aapt resource value: 0x7f0c030e
			public const int skip_button = 2131559182;
			
			// aapt resource value: 0x7f0c0028
			public const int slide = 2131558440;
			
			// aapt resource value: 0x7f0c02b6
			public const int slide_image = 2131559094;
			
			// aapt resource value: 0x7f0c0054
			public const int small = 2131558484;
			
			// aapt resource value: 0x7f0c01be
			public const int smallLabel = 2131558846;
			
			// aapt resource value: 0x7f0c01c4
			public const int snackbar_action = 2131558852;
			
			// aapt resource value: 0x7f0c01c3
			public const int snackbar_text = 2131558851;
			
			// aapt resource value: 0x7f0c008d
			public const int snap = 2131558541;
			
			// aapt resource value: 0x7f0c014e
			public const int social_buttons_panel = 2131558734;
			
			// aapt resource value: 0x7f0c0174
			public const int social_description = 2131558772;
			
			// aapt resource value: 0x7f0c00aa
			public const int spacer = 2131558570;
			
			// aapt resource value: 0x7f0c0210
			public const int spinner = 2131558928;
			
			// aapt resource value: 0x7f0c0008
			public const int split_action_bar = 2131558408;
			
			// aapt resource value: 0x7f0c0078
			public const int src_atop = 2131558520;
			
			// aapt resource value: 0x7f0c0079
			public const int src_in = 2131558521;
			
			// aapt resource value: 0x7f0c007a
			public const int src_over = 2131558522;
			
			// aapt resource value: 0x7f0c004d
			public const int standard = 2131558477;
			
			// aapt resource value: 0x7f0c01ad
			public const int star_1 = 2131558829;
			
			// aapt resource value: 0x7f0c01ae
			public const int star_2 = 2131558830;
			
			// aapt resource value: 0x7f0c01af
			public const int star_3 = 2131558831;
			
			// aapt resource value: 0x7f0c01b0
			public const int star_4 = 2131558832;
			
			// aapt resource value: 0x7f0c01b1
			public const int star_5 = 2131558833;
			
			// aapt resource value: 0x7f0c006c
			public const int start = 2131558508;
			
			// aapt resource value: 0x7f0c02e0
			public const int status_bar_latest_event_content = 2131559136;
			
			// aapt resource value: 0x7f0c0221
			public const int status_header = 2131558945;
			
			// aapt resource value: 0x7f0c022c
			public const int step_header = 2131558956;
			
			// aapt resource value: 0x7f0c022b
			public const int step_indicator = 2131558955;
			
			// aapt resource value: 0x7f0c002f
			public const int strict_sandbox = 2131558447;
			
			// aapt resource value: 0x7f0c0315
			public const int stripeCvc = 2131559189;
			
			// aapt resource value: 0x7f0c0314
			public const int stripeExpiration = 2131559188;
			
			// aapt resource value: 0x7f0c030f
			public const int stripeImage = 2131559183;
			
			// aapt resource value: 0x7f0c0313
			public const int stripeLastFour = 2131559187;
			
			// aapt resource value: 0x7f0c0310
			public const int stripeLayoutOne = 2131559184;
			
			// aapt resource value: 0x7f0c0312
			public const int stripeLayoutTwo = 2131559186;
			
			// aapt resource value: 0x7f0c0311
			public const int stripeNumber = 2131559185;
			
			// aapt resource value: 0x7f0c00f3
			public const int stub_status_bar = 2131558643;
			
			// aapt resource value: 0x7f0c00bc
			public const int submenuarrow = 2131558588;
			
			// aapt resource value: 0x7f0c00cd
			public const int submit_area = 2131558605;
			
			// aapt resource value: 0x7f0c02bf
			public const int subsection_card_itself = 2131559103;
			
			// aapt resource value: 0x7f0c02c0
			public const int subsection_image = 2131559104;
			
			// aapt resource value: 0x7f0c02c1
			public const int subsection_text = 2131559105;
			
			// aapt resource value: 0x7f0c02a7
			public const int subsections_container = 2131559079;
			
			// aapt resource value: 0x7f0c0189
			public const int success_status_icon = 2131558793;
			
			// aapt resource value: 0x7f0c018a
			public const int success_status_message = 2131558794;
			
			// aapt resource value: 0x7f0c01ce
			public const int success_status_title = 2131558862;
			
			// aapt resource value: 0x7f0c0304
			public const int suggest_city = 2131559172;
			
			// aapt resource value: 0x7f0c0305
			public const int suggest_city_name = 2131559173;
			
			// aapt resource value: 0x7f0c0152
			public const int sum_value = 2131558738;
			
			// aapt resource value: 0x7f0c009f
			public const int surve = 2131558559;
			
			// aapt resource value: 0x7f0c0322
			public const int survey_counter = 2131559202;
			
			// aapt resource value: 0x7f0c0252
			public const int survey_counter_text = 2131558994;
			
			// aapt resource value: 0x7f0c0109
			public const int switch_build_mode = 2131558665;
			
			// aapt resource value: 0x7f0c010a
			public const int switch_show_cupons = 2131558666;
			
			// aapt resource value: 0x7f0c0110
			public const int system_gc_collect = 2131558672;
			
			// aapt resource value: 0x7f0c006e
			public const int tabMode = 2131558510;
			
			// aapt resource value: 0x7f0c00ec
			public const int tabs = 2131558636;
			
			// aapt resource value: 0x7f0c001e
			public const int tag_current_offset = 2131558430;
			
			// aapt resource value: 0x7f0c001f
			public const int tag_observable_view = 2131558431;
			
			// aapt resource value: 0x7f0c0020
			public const int tag_observable_view_last_scroll_x = 2131558432;
			
			// aapt resource value: 0x7f0c0021
			public const int tag_observable_view_last_scroll_y = 2131558433;
			
			// aapt resource value: 0x7f0c0019
			public const int tag_transition_group = 2131558425;
			
			// aapt resource value: 0x7f0c0022
			public const int tag_view_target = 2131558434;
			
			// aapt resource value: 0x7f0c0251
			public const int take_a_survey = 2131558993;
			
			// aapt resource value: 0x7f0c00e2
			public const int tariff_first_header = 2131558626;
			
			// aapt resource value: 0x7f0c00e3
			public const int tariff_first_value = 2131558627;
			
			// aapt resource value: 0x7f0c00e6
			public const int tariff_name = 2131558630;
			
			// aapt resource value: 0x7f0c00e4
			public const int tariff_subheader = 2131558628;
			
			// aapt resource value: 0x7f0c00e5
			public const int tariff_subvalue = 2131558629;
			
			// aapt resource value: 0x7f0c00e7
			public const int tariff_value = 2131558631;
			
			// aapt resource value: 0x7f0c00e1
			public const int tariff_view = 2131558625;
			
			// aapt resource value: 0x7f0c0049
			public const int terrain = 2131558473;
			
			// aapt resource value: 0x7f0c0030
			public const int test = 2131558448;
			
			// aapt resource value: 0x7f0c001a
			public const int text = 2131558426;
			
			// aapt resource value: 0x7f0c001b
			public const int text2 = 2131558427;
			
			// aapt resource value: 0x7f0c00b0
			public const int textSpacerNoButtons = 2131558576;
			
			// aapt resource value: 0x7f0c00af
			public const int textSpacerNoTitle = 2131558575;
			
			// aapt resource value: 0x7f0c026f
			public const int text_headline = 2131559023;
			
			// aapt resource value: 0x7f0c01ca
			public const int text_input_password_toggle = 2131558858;
			
			// aapt resource value: 0x7f0c0214
			public const int text_points = 2131558932;
			
			// aapt resource value: 0x7f0c012f
			public const int text_with_button = 2131558703;
			
			// aapt resource value: 0x7f0c0014
			public const int textinput_counter = 2131558420;
			
			// aapt resource value: 0x7f0c0015
			public const int textinput_error = 2131558421;
			
			// aapt resource value: 0x7f0c0222
			public const int texts_container = 2131558946;
			
			// aapt resource value: 0x7f0c02c5
			public const int textview = 2131559109;
			
			// aapt resource value: 0x7f0c02e6
			public const int time = 2131559142;
			
			// aapt resource value: 0x7f0c01cb
			public const int timePicker1 = 2131558859;
			
			// aapt resource value: 0x7f0c02fe
			public const int time_input = 2131559166;
			
			// aapt resource value: 0x7f0c02fa
			public const int time_input_selector = 2131559162;
			
			// aapt resource value: 0x7f0c02fd
			public const int time_picker = 2131559165;
			
			// aapt resource value: 0x7f0c019d
			public const int tip_container = 2131558813;
			
			// aapt resource value: 0x7f0c001c
			public const int title = 2131558428;
			
			// aapt resource value: 0x7f0c00b7
			public const int titleDividerNoCustom = 2131558583;
			
			// aapt resource value: 0x7f0c027f
			public const int title_item = 2131559039;
			
			// aapt resource value: 0x7f0c00b5
			public const int title_template = 2131558581;
			
			// aapt resource value: 0x7f0c00d1
			public const int toolbar = 2131558609;
			
			// aapt resource value: 0x7f0c023b
			public const int toolbar_container = 2131558971;
			
			// aapt resource value: 0x7f0c005c
			public const int top = 2131558492;
			
			// aapt resource value: 0x7f0c00b4
			public const int topPanel = 2131558580;
			
			// aapt resource value: 0x7f0c00f9
			public const int top_description = 2131558649;
			
			// aapt resource value: 0x7f0c0136
			public const int top_description_wrapper = 2131558710;
			
			// aapt resource value: 0x7f0c0151
			public const int top_image = 2131558737;
			
			// aapt resource value: 0x7f0c019c
			public const int total_container = 2131558812;
			
			// aapt resource value: 0x7f0c01c1
			public const int touch_outside = 2131558849;
			
			// aapt resource value: 0x7f0c000f
			public const int transition_current_scene = 2131558415;
			
			// aapt resource value: 0x7f0c0010
			public const int transition_layout_save = 2131558416;
			
			// aapt resource value: 0x7f0c0011
			public const int transition_position = 2131558417;
			
			// aapt resource value: 0x7f0c0012
			public const int transition_scene_layoutid_cache = 2131558418;
			
			// aapt resource value: 0x7f0c0013
			public const int transition_transform = 2131558419;
			
			// aapt resource value: 0x7f0c00f8
			public const int unable_custom_reason = 2131558648;
			
			// aapt resource value: 0x7f0c007b
			public const int uniform = 2131558523;
			
			// aapt resource value: 0x7f0c0057
			public const int unknown = 2131558487;
			
			// aapt resource value: 0x7f0c0009
			public const int up = 2131558409;
			
			// aapt resource value: 0x7f0c0323
			public const int upload_photo = 2131559203;
			
			// aapt resource value: 0x7f0c0074
			public const int useLogo = 2131558516;
			
			// aapt resource value: 0x7f0c00f6
			public const int use_period_block = 2131558646;
			
			// aapt resource value: 0x7f0c0234
			public const int user_email_description = 2131558964;
			
			// aapt resource value: 0x7f0c0233
			public const int user_email_header = 2131558963;
			
			// aapt resource value: 0x7f0c0235
			public const int user_email_input = 2131558965;
			
			// aapt resource value: 0x7f0c024f
			public const int user_id = 2131558991;
			
			// aapt resource value: 0x7f0c024c
			public const int user_id_container = 2131558988;
			
			// aapt resource value: 0x7f0c00fe
			public const int user_id_text = 2131558654;
			
			// aapt resource value: 0x7f0c024e
			public const int user_id_title = 2131558990;
			
			// aapt resource value: 0x7f0c02d7
			public const int user_info_container = 2131559127;
			
			// aapt resource value: 0x7f0c0255
			public const int user_name = 2131558997;
			
			// aapt resource value: 0x7f0c021a
			public const int user_photo = 2131558938;
			
			// aapt resource value: 0x7f0c024a
			public const int user_points = 2131558986;
			
			// aapt resource value: 0x7f0c0249
			public const int user_points_title = 2131558985;
			
			// aapt resource value: 0x7f0c0256
			public const int user_profile_title = 2131558998;
			
			// aapt resource value: 0x7f0c0186
			public const int value = 2131558790;
			
			// aapt resource value: 0x7f0c020b
			public const int value_to_show = 2131558923;
			
			// aapt resource value: 0x7f0c00fd
			public const int version_text = 2131558653;
			
			// aapt resource value: 0x7f0c0061
			public const int vertical = 2131558497;
			
			// aapt resource value: 0x7f0c0272
			public const int view_header = 2131559026;
			
			// aapt resource value: 0x7f0c0016
			public const int view_offset_helper = 2131558422;
			
			// aapt resource value: 0x7f0c02d8
			public const int view_profile_text = 2131559128;
			
			// aapt resource value: 0x7f0c016c
			public const int view_switcher = 2131558764;
			
			// aapt resource value: 0x7f0c00ed
			public const int viewpager = 2131558637;
			
			// aapt resource value: 0x7f0c031b
			public const int visible = 2131559195;
			
			// aapt resource value: 0x7f0c031a
			public const int web_progress_bar = 2131559194;
			
			// aapt resource value: 0x7f0c0276
			public const int web_update_details = 2131559030;
			
			// aapt resource value: 0x7f0c0147
			public const int web_view = 2131558727;
			
			// aapt resource value: 0x7f0c0319
			public const int web_view_container = 2131559193;
			
			// aapt resource value: 0x7f0c004e
			public const int wide = 2131558478;
			
			// aapt resource value: 0x7f0c02b8
			public const int wide_card_itself = 2131559096;
			
			// aapt resource value: 0x7f0c0088
			public const int withText = 2131558536;
			
			// aapt resource value: 0x7f0c013e
			public const int working_hours_text = 2131558718;
			
			// aapt resource value: 0x7f0c0034
			public const int wrap_content = 2131558452;
			
			// aapt resource value: 0x7f0c0266
			public const int wrapper_attachments = 2131559014;
			
			// aapt resource value: 0x7f0c0261
			public const int wrapper_feedback = 2131559009;
			
			// aapt resource value: 0x7f0c0260
			public const int wrapper_feedback_scroll = 2131559008;
			
			// aapt resource value: 0x7f0c0269
			public const int wrapper_messages = 2131559017;
			
			// aapt resource value: 0x7f0c026b
			public const int wrapper_messages_buttons = 2131559019;
			
			// aapt resource value: 0x7f0c0294
			public const int year_pick_recyclerview = 2131559060;
			
			// aapt resource value: 0x7f0c0306
			public const int yes_this_city = 2131559174;
			
			// aapt resource value: 0x7f0c0302
			public const int yes_waiter_is_here = 2131559170;
		}
	}
}
#pragma warning restore 1591
