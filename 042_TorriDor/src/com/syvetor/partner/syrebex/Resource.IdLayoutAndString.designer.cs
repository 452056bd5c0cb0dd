#pragma warning disable 1591

namespace com.syvetor.partner.syrebex {
	
	
	/// <summary>Helper class to access resources</summary>
	public partial class Resource {
		
		public partial class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			public const int abc_config_activityDefaultDur = 2131427329;
			
			public const int abc_config_activityShortDur = 2131427330;
			
			public const int accent_flash_opacity = 2131427338;
			
			public const int app_bar_elevation_anim_duration = 2131427334;
			
			public const int bottom_sheet_slide_duration = 2131427335;
			
			public const int cancel_button_image_alpha = 2131427331;
			
			public const int design_snackbar_text_max_lines = 2131427333;
			
			public const int google_play_services_version = 2131427328;
			
			public const int hide_password_duration = 2131427336;
			
			public const int show_password_duration = 2131427337;
			
			public const int status_bar_notification_info_maxnum = 2131427332;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			public const int abc_action_bar_title_item = 2130903040;
			
			public const int abc_action_bar_up_container = 2130903041;
			
			public const int abc_action_bar_view_list_nav_layout = 2130903042;
			
			public const int abc_action_menu_item_layout = 2130903043;
			
			public const int abc_action_menu_layout = 2130903044;
			
			public const int abc_action_mode_bar = 2130903045;
			
			public const int abc_action_mode_close_item_material = 2130903046;
			
			public const int abc_activity_chooser_view = 2130903047;
			
			public const int abc_activity_chooser_view_list_item = 2130903048;
			
			public const int abc_alert_dialog_button_bar_material = 2130903049;
			
			public const int abc_alert_dialog_material = 2130903050;
			
			public const int abc_alert_dialog_title_material = 2130903051;
			
			public const int abc_dialog_title_material = 2130903052;
			
			public const int abc_expanded_menu_layout = 2130903053;
			
			public const int abc_list_menu_item_checkbox = 2130903054;
			
			public const int abc_list_menu_item_icon = 2130903055;
			
			public const int abc_list_menu_item_layout = 2130903056;
			
			public const int abc_list_menu_item_radio = 2130903057;
			
			public const int abc_popup_menu_header_item_layout = 2130903058;
			
			public const int abc_popup_menu_item_layout = 2130903059;
			
			public const int abc_screen_content_include = 2130903060;
			
			public const int abc_screen_simple = 2130903061;
			
			public const int abc_screen_simple_overlay_action_mode = 2130903062;
			
			public const int abc_screen_toolbar = 2130903063;
			
			public const int abc_search_dropdown_item_icons_2line = 2130903064;
			
			public const int abc_search_view = 2130903065;
			
			public const int abc_select_dialog_material = 2130903066;
			
			public const int activity_bank_card_input = 2130903067;
			
			public const int activity_bill = 2130903068;
			
			public const int activity_bills_list = 2130903069;
			
			public const int activity_card = 2130903070;
			
			public const int activity_custom_keyboard = 2130903071;
			
			public const int activity_debug = 2130903072;
			
			public const int activity_delivery_cart = 2130903073;
			
			public const int activity_delivery_item = 2130903074;
			
			public const int activity_delivery_main = 2130903075;
			
			public const int activity_digital_ordering_cart = 2130903076;
			
			public const int activity_digital_ordering_category = 2130903077;
			
			public const int activity_digital_ordering_main = 2130903078;
			
			public const int activity_digital_ordering_order_history = 2130903079;
			
			public const int activity_digital_ordering_order_info = 2130903080;
			
			public const int activity_do_item = 2130903081;
			
			public const int activity_eula = 2130903082;
			
			public const int activity_external_registration_greeting = 2130903083;
			
			public const int activity_external_registration_register = 2130903084;
			
			public const int activity_form = 2130903085;
			
			public const int activity_full_section = 2130903086;
			
			public const int activity_gift_certificate = 2130903087;
			
			public const int activity_info = 2130903088;
			
			public const int activity_invite_friend_description = 2130903089;
			
			public const int activity_invite_friend_description_bouns_element = 2130903090;
			
			public const int activity_invite_friend_promocode = 2130903091;
			
			public const int activity_loyalty_card_validation = 2130903092;
			
			public const int activity_main = 2130903093;
			
			public const int activity_map = 2130903094;
			
			public const int activity_multibrand = 2130903095;
			
			public const int activity_payment_checkout = 2130903096;
			
			public const int activity_payment_methods_profile = 2130903097;
			
			public const int activity_process_chooser = 2130903098;
			
			public const int activity_settings = 2130903099;
			
			public const int activity_sms_authorization = 2130903100;
			
			public const int activity_social_login = 2130903101;
			
			public const int activity_splash = 2130903102;
			
			public const int activity_tech_support = 2130903103;
			
			public const int activity_user_profile = 2130903104;
			
			public const int activity_web_view = 2130903105;
			
			public const int add_new_card_layout = 2130903106;
			
			public const int application_menu_card = 2130903107;
			
			public const int bill_details_item = 2130903108;
			
			public const int bills_list_fragment = 2130903109;
			
			public const int bills_list_item = 2130903110;
			
			public const int bottom_button_layout = 2130903111;
			
			public const int button_background_material = 2130903112;
			
			public const int card_validation = 2130903113;
			
			public const int checkout_field_common_layout = 2130903114;
			
			public const int checkout_field_giftcertificate = 2130903115;
			
			public const int checkout_field_total_layout = 2130903116;
			
			public const int checkout_filed_tip_layout = 2130903117;
			
			public const int com_facebook_activity_layout = 2130903118;
			
			public const int com_facebook_device_auth_dialog_fragment = 2130903119;
			
			public const int com_facebook_login_fragment = 2130903120;
			
			public const int com_facebook_tooltip_bubble = 2130903121;
			
			public const int custom_rating = 2130903122;
			
			public const int cvv_helper = 2130903123;
			
			public const int delivery_cart_item = 2130903124;
			
			public const int delivery_cart_panel = 2130903125;
			
			public const int design_bottom_navigation_item = 2130903126;
			
			public const int design_bottom_sheet_dialog = 2130903127;
			
			public const int design_layout_snackbar = 2130903128;
			
			public const int design_layout_snackbar_include = 2130903129;
			
			public const int design_layout_tab_icon = 2130903130;
			
			public const int design_layout_tab_text = 2130903131;
			
			public const int design_menu_item_action_area = 2130903132;
			
			public const int design_navigation_item = 2130903133;
			
			public const int design_navigation_item_header = 2130903134;
			
			public const int design_navigation_item_separator = 2130903135;
			
			public const int design_navigation_item_subheader = 2130903136;
			
			public const int design_navigation_menu = 2130903137;
			
			public const int design_navigation_menu_item = 2130903138;
			
			public const int design_text_input_password_icon = 2130903139;
			
			public const int dialofg_advanced_time_picker = 2130903140;
			
			public const int dialog_list_title = 2130903141;
			
			public const int dialog_payment_succeeded = 2130903142;
			
			public const int do_address_list_element = 2130903143;
			
			public const int do_bottom_panel = 2130903144;
			
			public const int do_cart_item_element = 2130903145;
			
			public const int do_cart_panel = 2130903146;
			
			public const int do_category_card = 2130903147;
			
			public const int do_category_description = 2130903148;
			
			public const int do_item_card = 2130903149;
			
			public const int do_modifier_free_description = 2130903150;
			
			public const int do_modifier_header = 2130903151;
			
			public const int do_modifier_multi_select = 2130903152;
			
			public const int do_modifier_single_select = 2130903153;
			
			public const int do_order_history_item = 2130903154;
			
			public const int do_order_info_item = 2130903155;
			
			public const int do_order_support_phone = 2130903156;
			
			public const int do_place_phone_element = 2130903157;
			
			public const int do_place_working_hours_element = 2130903158;
			
			public const int feedback_main_fragment = 2130903159;
			
			public const int feedback_map_fragment = 2130903160;
			
			public const int feedback_search_fragment = 2130903161;
			
			public const int feedback_search_item = 2130903162;
			
			public const int form_checkbox = 2130903163;
			
			public const int form_checkbox_multiselect = 2130903164;
			
			public const int form_header_label = 2130903165;
			
			public const int form_hint_text = 2130903166;
			
			public const int form_line = 2130903167;
			
			public const int form_number_picker_item = 2130903168;
			
			public const int form_select_radio = 2130903169;
			
			public const int form_select_radio_item = 2130903170;
			
			public const int form_select_spinner = 2130903171;
			
			public const int form_text_input_item = 2130903172;
			
			public const int form_text_label = 2130903173;
			
			public const int form_text_with_title = 2130903174;
			
			public const int form_title_and_value = 2130903175;
			
			public const int fragment_add_gift_certificate = 2130903176;
			
			public const int fragment_approvable_order_success = 2130903177;
			
			public const int fragment_bill_succeeded = 2130903178;
			
			public const int fragment_chooser_partner_contact = 2130903179;
			
			public const int fragment_do_delivery_initial = 2130903180;
			
			public const int fragment_do_hint = 2130903181;
			
			public const int fragment_do_success = 2130903182;
			
			public const int fragment_do_takeout_initial = 2130903183;
			
			public const int fragment_edit_sum_input = 2130903184;
			
			public const int fragment_gift_certificate_form = 2130903185;
			
			public const int fragment_gift_certificate_images = 2130903186;
			
			public const int fragment_gift_certificate_item = 2130903187;
			
			public const int fragment_input_code = 2130903188;
			
			public const int fragment_questionary_selection = 2130903189;
			
			public const int fragment_sign_via_email_sms = 2130903190;
			
			public const int fragment_sum_input = 2130903191;
			
			public const int gift_certificate_image_list_item = 2130903192;
			
			public const int gift_certificate_items_list_item = 2130903193;
			
			public const int google_image_view = 2130903194;
			
			public const int greeting_toolbar_element = 2130903195;
			
			public const int hint_digital_code_button = 2130903196;
			
			public const int hint_special_points = 2130903197;
			
			public const int hint_wide_card = 2130903198;
			
			public const int hockeyapp_activity_expiry_info = 2130903199;
			
			public const int hockeyapp_activity_feedback = 2130903200;
			
			public const int hockeyapp_activity_login = 2130903201;
			
			public const int hockeyapp_activity_update = 2130903202;
			
			public const int hockeyapp_fragment_update = 2130903203;
			
			public const int hockeyapp_view_feedback_message = 2130903204;
			
			public const int infoscreen_social_network_raw = 2130903205;
			
			public const int invite_friend_social_button = 2130903206;
			
			public const int keypad = 2130903207;
			
			public const int layout_choose_item = 2130903208;
			
			public const int list_two_line_item_layout = 2130903209;
			
			public const int login_button_layout = 2130903210;
			
			public const int lp_alertdialog_custom_title = 2130903211;
			
			public const int lp_datepicker_fragment = 2130903212;
			
			public const int lp_dialog_layout = 2130903213;
			
			public const int main_list_header_view = 2130903214;
			
			public const int main_screen_big_slideshow_section = 2130903215;
			
			public const int main_screen_card = 2130903216;
			
			public const int main_screen_card_big_slideshow = 2130903217;
			
			public const int main_screen_default_card = 2130903218;
			
			public const int main_screen_default_sections = 2130903219;
			
			public const int main_screen_do_status_approvable_card = 2130903220;
			
			public const int main_screen_do_status_card = 2130903221;
			
			public const int main_screen_feedback = 2130903222;
			
			public const int main_screen_full_with_description_card = 2130903223;
			
			public const int main_screen_full_with_description_card_wrapper = 2130903224;
			
			public const int main_screen_full_without_description_card = 2130903225;
			
			public const int main_screen_header = 2130903226;
			
			public const int main_screen_image_and_right_description = 2130903227;
			
			public const int main_screen_image_section = 2130903228;
			
			public const int main_screen_section_header = 2130903229;
			
			public const int main_screen_section_header_layout = 2130903230;
			
			public const int main_screen_simple_text = 2130903231;
			
			public const int main_screen_slider_section = 2130903232;
			
			public const int main_screen_small_slideshow_section = 2130903233;
			
			public const int main_screen_small_slideshow_section_deprecated = 2130903234;
			
			public const int main_screen_special_card = 2130903235;
			
			public const int main_screen_special_card_wrapper = 2130903236;
			
			public const int main_screen_subsection_card = 2130903237;
			
			public const int main_screen_subsection_card_wide = 2130903238;
			
			public const int main_screen_subsection_card_wrapper = 2130903239;
			
			public const int messagebox_action_button = 2130903240;
			
			public const int messagebox_action_button_accent = 2130903241;
			
			public const int messagebox_checkbox_element = 2130903242;
			
			public const int messagebox_choose_item = 2130903243;
			
			public const int messagebox_edittext_element = 2130903244;
			
			public const int messagebox_imageview_element = 2130903245;
			
			public const int messagebox_list_checked_text_item = 2130903246;
			
			public const int messagebox_list_simple_text_item = 2130903247;
			
			public const int messagebox_new_points = 2130903248;
			
			public const int messagebox_progress_element = 2130903249;
			
			public const int messagebox_ratingbar_element = 2130903250;
			
			public const int messagebox_select_city_title = 2130903251;
			
			public const int messagebox_social_network_post = 2130903252;
			
			public const int messagebox_textview_element = 2130903253;
			
			public const int messagebox_webview_element = 2130903254;
			
			public const int messasgebox_single_choice_element = 2130903255;
			
			public const int messenger_button_send_blue_large = 2130903256;
			
			public const int messenger_button_send_blue_round = 2130903257;
			
			public const int messenger_button_send_blue_small = 2130903258;
			
			public const int messenger_button_send_white_large = 2130903259;
			
			public const int messenger_button_send_white_round = 2130903260;
			
			public const int messenger_button_send_white_small = 2130903261;
			
			public const int multibrand_list_item = 2130903262;
			
			public const int navigation_buttons = 2130903263;
			
			public const int navigation_drawer = 2130903264;
			
			public const int navigation_drawer_row = 2130903265;
			
			public const int notification_action = 2130903266;
			
			public const int notification_action_tombstone = 2130903267;
			
			public const int notification_media_action = 2130903268;
			
			public const int notification_media_cancel_action = 2130903269;
			
			public const int notification_template_big_media = 2130903270;
			
			public const int notification_template_big_media_custom = 2130903271;
			
			public const int notification_template_big_media_narrow = 2130903272;
			
			public const int notification_template_big_media_narrow_custom = 2130903273;
			
			public const int notification_template_custom_big = 2130903274;
			
			public const int notification_template_icon_group = 2130903275;
			
			public const int notification_template_lines_media = 2130903276;
			
			public const int notification_template_media = 2130903277;
			
			public const int notification_template_media_custom = 2130903278;
			
			public const int notification_template_part_chronometer = 2130903279;
			
			public const int notification_template_part_time = 2130903280;
			
			public const int outlets_map = 2130903281;
			
			public const int payment_method_profile_layout = 2130903282;
			
			public const int payment_method_radio_layout = 2130903283;
			
			public const int payments_list_container_layout = 2130903284;
			
			public const int post_payment_gift_layout = 2130903285;
			
			public const int pre_payment_delivery_layout = 2130903286;
			
			public const int pre_payment_do_layout = 2130903287;
			
			public const int pre_payment_gift_layout = 2130903288;
			
			public const int questionary_fragment = 2130903289;
			
			public const int redeem_present_message = 2130903290;
			
			public const int select_city_delimetr_item = 2130903291;
			
			public const int select_city_fragment = 2130903292;
			
			public const int select_city_item = 2130903293;
			
			public const int select_dialog_item_material = 2130903294;
			
			public const int select_dialog_multichoice_material = 2130903295;
			
			public const int select_dialog_singlechoice_material = 2130903296;
			
			public const int single_hint = 2130903297;
			
			public const int slideshow_layout = 2130903298;
			
			public const int spinner_item_layout = 2130903299;
			
			public const int stripeviewlayout = 2130903300;
			
			public const int success_status_header = 2130903301;
			
			public const int support_simple_spinner_dropdown_item = 2130903302;
			
			public const int text_item = 2130903303;
			
			public const int top_points_main = 2130903304;
			
			public const int user_profile_dialog_layout = 2130903305;
			
			public const int view_horizontal_line = 2130903306;
			
			public const int web_view_with_toolbar = 2130903307;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			public const int menu_base = 2131689472;
			
			public const int menu_main = 2131689473;
			
			public const int menu_settings = 2131689474;
			
			public const int menu_user_info = 2131689475;
			
			public const int search_menu = 2131689476;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class Raw {
			
			public const int gtm_analytics = 2131165184;
			
			static Raw() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw() {
			}
		}
		
		public class String {
			
			public const int ApplicationName = 2131296406;
			
			public const int DebugMenu = 2131296408;
			
			public const int Hello = 2131296407;
			
			public const int TagForAddRemoveControlView = 2131296416;
			
			public const int TagForCardId = 2131296410;
			
			public const int TagForCheckboxView = 2131296418;
			
			public const int TagForElementId = 2131296414;
			
			public const int TagForElementType = 2131296415;
			
			public const int TagForOrderCountTextView = 2131296417;
			
			public const int TagForQuestionId = 2131296412;
			
			public const int TagForQuestionType = 2131296411;
			
			public const int TagForViewRefs = 2131296409;
			
			public const int abc_action_bar_home_description = 2131296292;
			
			public const int abc_action_bar_home_description_format = 2131296293;
			
			public const int abc_action_bar_home_subtitle_description_format = 2131296294;
			
			public const int abc_action_bar_up_description = 2131296295;
			
			public const int abc_action_menu_overflow_description = 2131296296;
			
			public const int abc_action_mode_done = 2131296297;
			
			public const int abc_activity_chooser_view_see_all = 2131296298;
			
			public const int abc_activitychooserview_choose_application = 2131296299;
			
			public const int abc_capital_off = 2131296300;
			
			public const int abc_capital_on = 2131296301;
			
			public const int abc_font_family_body_1_material = 2131296313;
			
			public const int abc_font_family_body_2_material = 2131296314;
			
			public const int abc_font_family_button_material = 2131296315;
			
			public const int abc_font_family_caption_material = 2131296316;
			
			public const int abc_font_family_display_1_material = 2131296317;
			
			public const int abc_font_family_display_2_material = 2131296318;
			
			public const int abc_font_family_display_3_material = 2131296319;
			
			public const int abc_font_family_display_4_material = 2131296320;
			
			public const int abc_font_family_headline_material = 2131296321;
			
			public const int abc_font_family_menu_material = 2131296322;
			
			public const int abc_font_family_subhead_material = 2131296323;
			
			public const int abc_font_family_title_material = 2131296324;
			
			public const int abc_search_hint = 2131296302;
			
			public const int abc_searchview_description_clear = 2131296303;
			
			public const int abc_searchview_description_query = 2131296304;
			
			public const int abc_searchview_description_search = 2131296305;
			
			public const int abc_searchview_description_submit = 2131296306;
			
			public const int abc_searchview_description_voice = 2131296307;
			
			public const int abc_shareactionprovider_share_with = 2131296308;
			
			public const int abc_shareactionprovider_share_with_application = 2131296309;
			
			public const int abc_toolbar_collapse_description = 2131296310;
			
			public const int app_id = 2131296413;
			
			public const int app_name = 2131296424;
			
			public const int appbar_scrolling_view_behavior = 2131296325;
			
			public const int bottom_sheet_behavior = 2131296326;
			
			public const int button_more_coupons = 2131296420;
			
			public const int character_counter_pattern = 2131296327;
			
			public const int com_facebook_device_auth_instructions = 2131296274;
			
			public const int com_facebook_image_download_unknown_error = 2131296275;
			
			public const int com_facebook_internet_permission_error_message = 2131296276;
			
			public const int com_facebook_internet_permission_error_title = 2131296277;
			
			public const int com_facebook_like_button_liked = 2131296278;
			
			public const int com_facebook_like_button_not_liked = 2131296279;
			
			public const int com_facebook_loading = 2131296280;
			
			public const int com_facebook_loginview_cancel_action = 2131296281;
			
			public const int com_facebook_loginview_log_in_button = 2131296282;
			
			public const int com_facebook_loginview_log_in_button_long = 2131296283;
			
			public const int com_facebook_loginview_log_out_action = 2131296284;
			
			public const int com_facebook_loginview_log_out_button = 2131296285;
			
			public const int com_facebook_loginview_logged_in_as = 2131296286;
			
			public const int com_facebook_loginview_logged_in_using_facebook = 2131296287;
			
			public const int com_facebook_send_button_text = 2131296288;
			
			public const int com_facebook_share_button_text = 2131296289;
			
			public const int com_facebook_tooltip_default = 2131296290;
			
			public const int common_google_play_services_enable_button = 2131296258;
			
			public const int common_google_play_services_enable_text = 2131296259;
			
			public const int common_google_play_services_enable_title = 2131296260;
			
			public const int common_google_play_services_install_button = 2131296261;
			
			public const int common_google_play_services_install_text = 2131296262;
			
			public const int common_google_play_services_install_title = 2131296263;
			
			public const int common_google_play_services_notification_ticker = 2131296264;
			
			public const int common_google_play_services_unknown_issue = 2131296257;
			
			public const int common_google_play_services_unsupported_text = 2131296265;
			
			public const int common_google_play_services_update_button = 2131296266;
			
			public const int common_google_play_services_update_text = 2131296267;
			
			public const int common_google_play_services_update_title = 2131296268;
			
			public const int common_google_play_services_updating_text = 2131296269;
			
			public const int common_google_play_services_wear_update_text = 2131296270;
			
			public const int common_open_on_phone = 2131296271;
			
			public const int common_signin_button_text = 2131296272;
			
			public const int common_signin_button_text_long = 2131296273;
			
			public const int do_position_transition_name = 2131296427;
			
			public const int drawer_close = 2131296422;
			
			public const int drawer_open = 2131296421;
			
			public const int facebook_app_name = 2131296425;
			
			public const int fl_copyright = 2131296423;
			
			public const int ga_trackingId = 2131296405;
			
			public const int hockeyapp_crash_dialog_app_name_fallback = 2131296334;
			
			public const int hockeyapp_crash_dialog_message = 2131296335;
			
			public const int hockeyapp_crash_dialog_negative_button = 2131296336;
			
			public const int hockeyapp_crash_dialog_neutral_button = 2131296337;
			
			public const int hockeyapp_crash_dialog_positive_button = 2131296338;
			
			public const int hockeyapp_crash_dialog_title = 2131296339;
			
			public const int hockeyapp_dialog_error_message = 2131296340;
			
			public const int hockeyapp_dialog_error_title = 2131296341;
			
			public const int hockeyapp_dialog_negative_button = 2131296342;
			
			public const int hockeyapp_dialog_positive_button = 2131296343;
			
			public const int hockeyapp_download_failed_dialog_message = 2131296344;
			
			public const int hockeyapp_download_failed_dialog_negative_button = 2131296345;
			
			public const int hockeyapp_download_failed_dialog_positive_button = 2131296346;
			
			public const int hockeyapp_download_failed_dialog_title = 2131296347;
			
			public const int hockeyapp_error_no_network_message = 2131296348;
			
			public const int hockeyapp_expiry_info_text = 2131296349;
			
			public const int hockeyapp_expiry_info_title = 2131296350;
			
			public const int hockeyapp_feedback_attach_file = 2131296351;
			
			public const int hockeyapp_feedback_attach_picture = 2131296352;
			
			public const int hockeyapp_feedback_attachment_button_text = 2131296353;
			
			public const int hockeyapp_feedback_attachment_error = 2131296354;
			
			public const int hockeyapp_feedback_attachment_loading = 2131296355;
			
			public const int hockeyapp_feedback_email_hint = 2131296356;
			
			public const int hockeyapp_feedback_failed_text = 2131296357;
			
			public const int hockeyapp_feedback_failed_title = 2131296358;
			
			public const int hockeyapp_feedback_fetching_feedback_text = 2131296359;
			
			public const int hockeyapp_feedback_generic_error = 2131296360;
			
			public const int hockeyapp_feedback_last_updated_text = 2131296361;
			
			public const int hockeyapp_feedback_max_attachments_allowed = 2131296362;
			
			public const int hockeyapp_feedback_message_hint = 2131296363;
			
			public const int hockeyapp_feedback_name_hint = 2131296364;
			
			public const int hockeyapp_feedback_refresh_button_text = 2131296365;
			
			public const int hockeyapp_feedback_response_button_text = 2131296366;
			
			public const int hockeyapp_feedback_select_file = 2131296367;
			
			public const int hockeyapp_feedback_select_picture = 2131296368;
			
			public const int hockeyapp_feedback_send_button_text = 2131296369;
			
			public const int hockeyapp_feedback_send_generic_error = 2131296370;
			
			public const int hockeyapp_feedback_send_network_error = 2131296371;
			
			public const int hockeyapp_feedback_sending_feedback_text = 2131296372;
			
			public const int hockeyapp_feedback_subject_hint = 2131296373;
			
			public const int hockeyapp_feedback_title = 2131296374;
			
			public const int hockeyapp_feedback_validate_email_empty = 2131296375;
			
			public const int hockeyapp_feedback_validate_email_error = 2131296376;
			
			public const int hockeyapp_feedback_validate_name_error = 2131296377;
			
			public const int hockeyapp_feedback_validate_subject_error = 2131296378;
			
			public const int hockeyapp_feedback_validate_text_error = 2131296379;
			
			public const int hockeyapp_login_email_hint = 2131296380;
			
			public const int hockeyapp_login_headline_text = 2131296381;
			
			public const int hockeyapp_login_headline_text_email_only = 2131296382;
			
			public const int hockeyapp_login_login_button_text = 2131296383;
			
			public const int hockeyapp_login_missing_credentials_toast = 2131296384;
			
			public const int hockeyapp_login_password_hint = 2131296385;
			
			public const int hockeyapp_paint_dialog_message = 2131296386;
			
			public const int hockeyapp_paint_dialog_negative_button = 2131296387;
			
			public const int hockeyapp_paint_dialog_neutral_button = 2131296388;
			
			public const int hockeyapp_paint_dialog_positive_button = 2131296389;
			
			public const int hockeyapp_paint_indicator_toast = 2131296390;
			
			public const int hockeyapp_paint_menu_clear = 2131296391;
			
			public const int hockeyapp_paint_menu_save = 2131296392;
			
			public const int hockeyapp_paint_menu_undo = 2131296393;
			
			public const int hockeyapp_permission_dialog_negative_button = 2131296394;
			
			public const int hockeyapp_permission_dialog_positive_button = 2131296395;
			
			public const int hockeyapp_permission_update_message = 2131296396;
			
			public const int hockeyapp_permission_update_title = 2131296397;
			
			public const int hockeyapp_update_button = 2131296398;
			
			public const int hockeyapp_update_dialog_message = 2131296399;
			
			public const int hockeyapp_update_dialog_negative_button = 2131296400;
			
			public const int hockeyapp_update_dialog_positive_button = 2131296401;
			
			public const int hockeyapp_update_dialog_title = 2131296402;
			
			public const int hockeyapp_update_mandatory_toast = 2131296403;
			
			public const int hockeyapp_update_version_details_label = 2131296404;
			
			public const int library_name = 2131296333;
			
			public const int messenger_send_button_text = 2131296291;
			
			public const int password_toggle_content_description = 2131296328;
			
			public const int path_password_eye = 2131296329;
			
			public const int path_password_eye_mask_strike_through = 2131296330;
			
			public const int path_password_eye_mask_visible = 2131296331;
			
			public const int path_password_strike_through = 2131296332;
			
			public const int search_menu_title = 2131296311;
			
			public const int settings_screen_title = 2131296419;
			
			public const int status_bar_notification_info_overflow = 2131296312;
			
			public const int user_profile_transition_name = 2131296426;
			
			public const int wallet_buy_button_place_holder = 2131296256;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
