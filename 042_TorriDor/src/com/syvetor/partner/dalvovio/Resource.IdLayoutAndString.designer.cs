namespace com.syvetor.partner.dalvovio
{
    public partial class Resource
    {
        public partial class Id
        {
            static Id()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Id()
            {
            }
        }

        public class Integer
        {
            public const int abc_config_activityDefaultDur = 2131427329;
            public const int abc_config_activityShortDur = 2131427330;
            public const int accent_flash_opacity = 2131427339;
            public const int app_bar_elevation_anim_duration = 2131427334;
            public const int bottom_sheet_slide_duration = 2131427335;
            public const int cancel_button_image_alpha = 2131427331;
            public const int config_tooltipAnimTime = 2131427332;
            public const int design_snackbar_text_max_lines = 2131427333;
            public const int google_play_services_version = 2131427328;
            public const int hide_password_duration = 2131427336;
            public const int show_password_duration = 2131427337;
            public const int status_bar_notification_info_maxnum = 2131427338;

            static Integer()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Integer()
            {
            }
        }

        public class Layout
        {
            public const int abc_action_bar_title_item = 2130968576;
            public const int abc_action_bar_up_container = 2130968577;
            public const int abc_action_menu_item_layout = 2130968578;
            public const int abc_action_menu_layout = 2130968579;
            public const int abc_action_mode_bar = 2130968580;
            public const int abc_action_mode_close_item_material = 2130968581;
            public const int abc_activity_chooser_view = 2130968582;
            public const int abc_activity_chooser_view_list_item = 2130968583;
            public const int abc_alert_dialog_button_bar_material = 2130968584;
            public const int abc_alert_dialog_material = 2130968585;
            public const int abc_alert_dialog_title_material = 2130968586;
            public const int abc_dialog_title_material = 2130968587;
            public const int abc_expanded_menu_layout = 2130968588;
            public const int abc_list_menu_item_checkbox = 2130968589;
            public const int abc_list_menu_item_icon = 2130968590;
            public const int abc_list_menu_item_layout = 2130968591;
            public const int abc_list_menu_item_radio = 2130968592;
            public const int abc_popup_menu_header_item_layout = 2130968593;
            public const int abc_popup_menu_item_layout = 2130968594;
            public const int abc_screen_content_include = 2130968595;
            public const int abc_screen_simple = 2130968596;
            public const int abc_screen_simple_overlay_action_mode = 2130968597;
            public const int abc_screen_toolbar = 2130968598;
            public const int abc_search_dropdown_item_icons_2line = 2130968599;
            public const int abc_search_view = 2130968600;
            public const int abc_select_dialog_material = 2130968601;
            public const int activity_bank_card_input = 2130968602;
            public const int activity_bill = 2130968603;
            public const int activity_bills_list = 2130968604;
            public const int activity_card = 2130968605;
            public const int activity_custom_keyboard = 2130968606;
            public const int activity_debug = 2130968607;
            public const int activity_delivery_cart = 2130968608;
            public const int activity_delivery_item = 2130968609;
            public const int activity_delivery_main = 2130968610;
            public const int activity_digital_ordering_cart = 2130968611;
            public const int activity_digital_ordering_main = 2130968612;
            public const int activity_digital_ordering_order_history = 2130968613;
            public const int activity_digital_ordering_order_info = 2130968614;
            public const int activity_do_delivery_map = 2130968615;
            public const int activity_do_item = 2130968616;
            public const int activity_do_pickup_map = 2130968617;
            public const int activity_do_search = 2130968618;
            public const int activity_eula = 2130968619;
            public const int activity_gift_certificate = 2130968620;
            public const int activity_info = 2130968621;
            public const int activity_loyalty_card_validation = 2130968622;
            public const int activity_map = 2130968623;
            public const int activity_multibrand = 2130968624;
            public const int activity_payment_checkout = 2130968625;
            public const int activity_payment_methods_profile = 2130968626;
            public const int activity_social_login = 2130968627;
            public const int activity_splash = 2130968628;
            public const int activity_tech_support = 2130968629;
            public const int activity_web_view = 2130968630;
            public const int add_new_card_layout = 2130968631;
            public const int bill_details_item = 2130968632;
            public const int bills_list_fragment = 2130968633;
            public const int bills_list_item = 2130968634;
            public const int bottom_button_layout = 2130968635;
            public const int card_validation = 2130968636;
            public const int checkout_field_common_layout = 2130968637;
            public const int checkout_field_total_layout = 2130968638;
            public const int checkout_filed_tip_layout = 2130968639;
            public const int com_facebook_activity_layout = 2130968640;
            public const int com_facebook_device_auth_dialog_fragment = 2130968641;
            public const int com_facebook_login_fragment = 2130968642;
            public const int com_facebook_smart_device_dialog_fragment = 2130968643;
            public const int com_facebook_tooltip_bubble = 2130968644;
            public const int custom_rating = 2130968645;
            public const int cvv_helper = 2130968646;
            public const int delivery_cart_item = 2130968647;
            public const int delivery_cart_panel = 2130968648;
            public const int design_bottom_navigation_item = 2130968649;
            public const int design_bottom_sheet_dialog = 2130968650;
            public const int design_layout_snackbar = 2130968651;
            public const int design_layout_snackbar_include = 2130968652;
            public const int design_layout_tab_icon = 2130968653;
            public const int design_layout_tab_text = 2130968654;
            public const int design_menu_item_action_area = 2130968655;
            public const int design_navigation_item = 2130968656;
            public const int design_navigation_item_header = 2130968657;
            public const int design_navigation_item_separator = 2130968658;
            public const int design_navigation_item_subheader = 2130968659;
            public const int design_navigation_menu = 2130968660;
            public const int design_navigation_menu_item = 2130968661;
            public const int design_text_input_password_icon = 2130968662;
            public const int dialofg_advanced_time_picker = 2130968663;
            public const int dialog_list_title = 2130968664;
            public const int dialog_payment_succeeded = 2130968665;
            public const int do_address_list_element = 2130968666;
            public const int do_bottom_panel = 2130968667;
            public const int do_cart_item_element = 2130968668;
            public const int do_cart_panel = 2130968669;
            public const int do_category_card = 2130968670;
            public const int do_category_description = 2130968671;
            public const int do_item_card = 2130968672;
            public const int do_modifier_free_description = 2130968673;
            public const int do_modifier_header = 2130968674;
            public const int do_modifier_multi_select = 2130968675;
            public const int do_modifier_single_select = 2130968676;
            public const int do_order_history_item = 2130968677;
            public const int do_order_info_item = 2130968678;
            public const int do_order_support_phone = 2130968679;
            public const int do_presents_category_card = 2130968680;
            public const int feedback_main_fragment = 2130968681;
            public const int feedback_map_fragment = 2130968682;
            public const int feedback_search_fragment = 2130968683;
            public const int feedback_search_item = 2130968684;
            public const int form_checkbox = 2130968685;
            public const int form_checkbox_multiselect = 2130968686;
            public const int form_header_label = 2130968687;
            public const int form_hint_text = 2130968688;
            public const int form_line = 2130968689;
            public const int form_number_picker_item = 2130968690;
            public const int form_order_address = 2130968691;
            public const int form_select_radio = 2130968692;
            public const int form_select_radio_item = 2130968693;
            public const int form_select_spinner = 2130968694;
            public const int form_text_input_item = 2130968695;
            public const int form_text_label = 2130968696;
            public const int form_text_with_title = 2130968697;
            public const int form_title_and_value = 2130968698;
            public const int fragment_animated_points_message = 2130968699;
            public const int fragment_bio = 2130968700;
            public const int fragment_bottom_sheet = 2130968701;
            public const int fragment_chooser_partner_contact = 2130968702;
            public const int fragment_do_success = 2130968703;
            public const int fragment_eula_was_updated = 2130968704;
            public const int fragment_gift_certificate_form = 2130968705;
            public const int fragment_gift_certificate_images = 2130968706;
            public const int fragment_gift_certificate_item = 2130968707;
            public const int fragment_input_code = 2130968708;
            public const int fragment_invite_friend = 2130968709;
            public const int fragment_main = 2130968710;
            public const int fragment_questionary_selection = 2130968711;
            public const int fragment_section = 2130968712;
            public const int fragment_section_with_header = 2130968713;
            public const int fragment_sign_via_email_sms = 2130968714;
            public const int fragment_survey = 2130968715;
            public const int fragment_user_profile = 2130968716;
            public const int fragment_wallet = 2130968717;
            public const int fragment_with_lp_view = 2130968718;
            public const int gift_certificate_image_list_item = 2130968719;
            public const int gift_certificate_items_list_item = 2130968720;
            public const int google_image_view = 2130968721;
            public const int hint_wide_card = 2130968722;
            public const int hockeyapp_activity_expiry_info = 2130968723;
            public const int hockeyapp_activity_feedback = 2130968724;
            public const int hockeyapp_activity_login = 2130968725;
            public const int hockeyapp_fragment_update = 2130968726;
            public const int hockeyapp_view_feedback_message = 2130968727;
            public const int infoscreen_social_network_raw = 2130968728;
            public const int layout_bottom_sheet_cancel_item = 2130968729;
            public const int layout_bottom_sheet_item = 2130968730;
            public const int layout_choose_item = 2130968731;
            public const int layout_invite_friend_bouns_element = 2130968732;
            public const int layout_survey_counter = 2130968733;
            public const int list_two_line_item_layout = 2130968734;
            public const int login_button_layout = 2130968735;
            public const int lp_alertdialog_custom_title = 2130968736;
            public const int lp_button_layout = 2130968737;
            public const int lp_datepicker_fragment = 2130968738;
            public const int lp_dialog_layout = 2130968739;
            public const int lp_switcher_layout = 2130968740;
            public const int main_list_header_view = 2130968741;
            public const int main_screen_big_slideshow_section = 2130968742;
            public const int main_screen_card = 2130968743;
            public const int main_screen_card_big_slideshow = 2130968744;
            public const int main_screen_child_sections_list_section = 2130968745;
            public const int main_screen_child_sections_slideshow_section = 2130968746;
            public const int main_screen_default_card = 2130968747;
            public const int main_screen_default_section = 2130968748;
            public const int main_screen_do_order_status_card = 2130968749;
            public const int main_screen_feedback = 2130968750;
            public const int main_screen_full_with_description_card = 2130968751;
            public const int main_screen_full_with_description_card_wrapper = 2130968752;
            public const int main_screen_full_without_description_card = 2130968753;
            public const int main_screen_header = 2130968754;
            public const int main_screen_image_and_right_description = 2130968755;
            public const int main_screen_image_section = 2130968756;
            public const int main_screen_section_header = 2130968757;
            public const int main_screen_section_header_layout = 2130968758;
            public const int main_screen_simple_text = 2130968759;
            public const int main_screen_slider_section = 2130968760;
            public const int main_screen_small_slideshow_section = 2130968761;
            public const int main_screen_special_card = 2130968762;
            public const int main_screen_subsection_card = 2130968763;
            public const int main_screen_subsection_list = 2130968764;
            public const int messagebox_action_button = 2130968765;
            public const int messagebox_action_button_accent = 2130968766;
            public const int messagebox_choose_item = 2130968767;
            public const int messagebox_imageview_element = 2130968768;
            public const int messagebox_ratingbar_element = 2130968769;
            public const int messagebox_textview_element = 2130968770;
            public const int messagebox_webview_element = 2130968771;
            public const int messenger_button_send_blue_large = 2130968772;
            public const int messenger_button_send_blue_round = 2130968773;
            public const int messenger_button_send_blue_small = 2130968774;
            public const int messenger_button_send_white_large = 2130968775;
            public const int messenger_button_send_white_round = 2130968776;
            public const int messenger_button_send_white_small = 2130968777;
            public const int multibrand_list_item = 2130968778;
            public const int navigation_buttons = 2130968779;
            public const int navigation_drawer = 2130968780;
            public const int navigation_drawer_row = 2130968781;
            public const int notification_action = 2130968782;
            public const int notification_action_tombstone = 2130968783;
            public const int notification_media_action = 2130968784;
            public const int notification_media_cancel_action = 2130968785;
            public const int notification_template_big_media = 2130968786;
            public const int notification_template_big_media_custom = 2130968787;
            public const int notification_template_big_media_narrow = 2130968788;
            public const int notification_template_big_media_narrow_custom = 2130968789;
            public const int notification_template_custom_big = 2130968790;
            public const int notification_template_icon_group = 2130968791;
            public const int notification_template_lines_media = 2130968792;
            public const int notification_template_media = 2130968793;
            public const int notification_template_media_custom = 2130968794;
            public const int notification_template_part_chronometer = 2130968795;
            public const int notification_template_part_time = 2130968796;
            public const int outlets_map = 2130968797;
            public const int payment_method_profile_layout = 2130968798;
            public const int payment_method_radio_layout = 2130968799;
            public const int payments_list_container_layout = 2130968800;
            public const int post_payment_delivery_layout = 2130968801;
            public const int post_payment_do_layout = 2130968802;
            public const int post_payment_gift_layout = 2130968803;
            public const int pre_payment_delivery_layout = 2130968804;
            public const int pre_payment_do_layout = 2130968805;
            public const int pre_payment_gift_layout = 2130968806;
            public const int redeem_present_message = 2130968807;
            public const int select_city_delimetr_item = 2130968808;
            public const int select_city_fragment = 2130968809;
            public const int select_city_item = 2130968810;
            public const int select_dialog_item_material = 2130968811;
            public const int select_dialog_multichoice_material = 2130968812;
            public const int select_dialog_singlechoice_material = 2130968813;
            public const int single_hint = 2130968814;
            public const int slideshow_layout = 2130968815;
            public const int spinner_item_dropdown_layout = 2130968816;
            public const int spinner_item_layout = 2130968817;
            public const int stripeviewlayout = 2130968818;
            public const int support_simple_spinner_dropdown_item = 2130968819;
            public const int text_item = 2130968820;
            public const int tooltip = 2130968821;
            public const int top_points_main = 2130968822;
            public const int user_profile_dialog_layout = 2130968823;
            public const int view_horizontal_line = 2130968824;
            public const int wallet_test_layout = 2130968825;
            public const int web_view_with_toolbar = 2130968826;

            static Layout()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Layout()
            {
            }
        }

        public class Menu
        {
            public const int do_search_menu = 2131755008;
            public const int menu_base = 2131755009;
            public const int menu_main = 2131755010;
            public const int menu_settings = 2131755011;
            public const int menu_survey = 2131755012;
            public const int menu_user_info = 2131755013;
            public const int search_menu = 2131755014;

            static Menu()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Menu()
            {
            }
        }

        public class String
        {
            public const int DebugMenu = 2131230989;
            public const int Hello = 2131230988;
            public const int TagForAddRemoveControlView = 2131230996;
            public const int TagForCardId = 2131230991;
            public const int TagForCheckboxView = 2131230998;
            public const int TagForElementId = 2131230994;
            public const int TagForElementType = 2131230995;
            public const int TagForOrderCountTextView = 2131230997;
            public const int TagForQuestionId = 2131230993;
            public const int TagForQuestionType = 2131230992;
            public const int TagForViewRefs = 2131230990;
            public const int abc_action_bar_home_description = 2131230770;
            public const int abc_action_bar_up_description = 2131230771;
            public const int abc_action_menu_overflow_description = 2131230772;
            public const int abc_action_mode_done = 2131230773;
            public const int abc_activity_chooser_view_see_all = 2131230774;
            public const int abc_activitychooserview_choose_application = 2131230775;
            public const int abc_capital_off = 2131230776;
            public const int abc_capital_on = 2131230777;
            public const int abc_font_family_body_1_material = 2131230788;
            public const int abc_font_family_body_2_material = 2131230789;
            public const int abc_font_family_button_material = 2131230790;
            public const int abc_font_family_caption_material = 2131230791;
            public const int abc_font_family_display_1_material = 2131230792;
            public const int abc_font_family_display_2_material = 2131230793;
            public const int abc_font_family_display_3_material = 2131230794;
            public const int abc_font_family_display_4_material = 2131230795;
            public const int abc_font_family_headline_material = 2131230796;
            public const int abc_font_family_menu_material = 2131230797;
            public const int abc_font_family_subhead_material = 2131230798;
            public const int abc_font_family_title_material = 2131230799;
            public const int abc_search_hint = 2131230778;
            public const int abc_searchview_description_clear = 2131230779;
            public const int abc_searchview_description_query = 2131230780;
            public const int abc_searchview_description_search = 2131230781;
            public const int abc_searchview_description_submit = 2131230782;
            public const int abc_searchview_description_voice = 2131230783;
            public const int abc_shareactionprovider_share_with = 2131230784;
            public const int abc_shareactionprovider_share_with_application = 2131230785;
            public const int abc_toolbar_collapse_description = 2131230786;
            public const int alphabet = 2131230930;
            public const int app_name = 2131231004;
            public const int appbar_scrolling_view_behavior = 2131230800;
            public const int auto_order = 2131230947;
            public const int back = 2131230919;
            public const int bank_card = 2131230951;
            public const int blank = 2131230908;
            public const int bottom_sheet_behavior = 2131230801;
            public const int button_more_coupons = 2131231000;
            public const int calendar = 2131230915;
            public const int call = 2131230910;
            public const int cart = 2131230916;
            public const int cart2 = 2131230973;
            public const int cart_with_arrow = 2131230982;
            public const int cart_without_arrow = 2131230983;
            public const int catering = 2131230980;
            public const int character_counter_pattern = 2131230802;
            public const int city = 2131230907;
            public const int clock = 2131230909;
            public const int coin = 2131230897;
            public const int com_facebook_device_auth_instructions = 2131230747;
            public const int com_facebook_image_download_unknown_error = 2131230748;
            public const int com_facebook_internet_permission_error_message = 2131230749;
            public const int com_facebook_internet_permission_error_title = 2131230750;
            public const int com_facebook_like_button_liked = 2131230751;
            public const int com_facebook_like_button_not_liked = 2131230752;
            public const int com_facebook_loading = 2131230753;
            public const int com_facebook_loginview_cancel_action = 2131230754;
            public const int com_facebook_loginview_log_in_button = 2131230755;
            public const int com_facebook_loginview_log_in_button_continue = 2131230756;
            public const int com_facebook_loginview_log_in_button_long = 2131230757;
            public const int com_facebook_loginview_log_out_action = 2131230758;
            public const int com_facebook_loginview_log_out_button = 2131230759;
            public const int com_facebook_loginview_logged_in_as = 2131230760;
            public const int com_facebook_loginview_logged_in_using_facebook = 2131230761;
            public const int com_facebook_send_button_text = 2131230762;
            public const int com_facebook_share_button_text = 2131230763;
            public const int com_facebook_smart_device_instructions = 2131230764;
            public const int com_facebook_smart_device_instructions_or = 2131230765;
            public const int com_facebook_smart_login_confirmation_cancel = 2131230766;
            public const int com_facebook_smart_login_confirmation_continue_as = 2131230767;
            public const int com_facebook_smart_login_confirmation_title = 2131230768;
            public const int com_facebook_tooltip_default = 2131230769;
            public const int common_google_play_services_enable_button = 2131230729;
            public const int common_google_play_services_enable_text = 2131230730;
            public const int common_google_play_services_enable_title = 2131230731;
            public const int common_google_play_services_install_button = 2131230732;
            public const int common_google_play_services_install_text = 2131230733;
            public const int common_google_play_services_install_title = 2131230734;
            public const int common_google_play_services_notification_ticker = 2131230735;
            public const int common_google_play_services_unknown_issue = 2131230728;
            public const int common_google_play_services_unsupported_text = 2131230736;
            public const int common_google_play_services_update_button = 2131230737;
            public const int common_google_play_services_update_text = 2131230738;
            public const int common_google_play_services_update_title = 2131230739;
            public const int common_google_play_services_updating_text = 2131230740;
            public const int common_google_play_services_wear_update_text = 2131230741;
            public const int common_open_on_phone = 2131230742;
            public const int common_signin_button_text = 2131230743;
            public const int common_signin_button_text_long = 2131230744;
            public const int copy = 2131230986;
            public const int cross = 2131230938;
            public const int debug = 2131230942;
            public const int default_web_client_id = 2131230722;
            public const int delivery = 2131230979;
            public const int delivery_icon = 2131230968;
            public const int do_position_transition_name = 2131231008;
            public const int drawer_close = 2131231002;
            public const int drawer_open = 2131231001;
            public const int eat_in = 2131230978;
            public const int email = 2131230964;
            public const int email_send = 2131230965;
            public const int empty_cart = 2131230941;
            public const int empty_position = 2131230913;
            public const int facebook = 2131230921;
            public const int facebook_app_id = 2131231006;
            public const int facebook_app_name = 2131231005;
            public const int fcm_fallback_notification_channel_label = 2131230745;
            public const int firebase_database_url = 2131230723;
            public const int fl_copyright = 2131231003;
            public const int found_position = 2131230912;
            public const int foursquare = 2131230939;
            public const int ga_trackingId = 2131230896;
            public const int gcm_defaultSenderId = 2131230720;
            public const int get_directions_android = 2131230987;
            public const int gift_icon = 2131230974;
            public const int globe = 2131230918;
            public const int google = 2131230966;
            public const int google_api_key = 2131230724;
            public const int google_app_id = 2131230721;
            public const int google_crash_reporting_api_key = 2131230725;
            public const int google_storage_bucket = 2131230726;
            public const int happy_smile = 2131230957;
            public const int headphones = 2131230932;
            public const int hint_gift = 2131230936;
            public const int hint_gift_coin = 2131230937;
            public const int hint_hand_figures = 2131230933;
            public const int hint_hand_qr = 2131230934;
            public const int hint_talk = 2131230935;
            public const int hockeyapp_crash_dialog_app_name_fallback = 2131230810;
            public const int hockeyapp_crash_dialog_message = 2131230811;
            public const int hockeyapp_crash_dialog_negative_button = 2131230812;
            public const int hockeyapp_crash_dialog_neutral_button = 2131230813;
            public const int hockeyapp_crash_dialog_positive_button = 2131230814;
            public const int hockeyapp_crash_dialog_title = 2131230815;
            public const int hockeyapp_dialog_error_message = 2131230816;
            public const int hockeyapp_dialog_error_title = 2131230817;
            public const int hockeyapp_dialog_positive_button = 2131230818;
            public const int hockeyapp_download_failed_dialog_message = 2131230819;
            public const int hockeyapp_download_failed_dialog_negative_button = 2131230820;
            public const int hockeyapp_download_failed_dialog_positive_button = 2131230821;
            public const int hockeyapp_download_failed_dialog_title = 2131230822;
            public const int hockeyapp_error_install_form_unknown_sources_disabled = 2131230823;
            public const int hockeyapp_error_no_external_storage_permission = 2131230824;
            public const int hockeyapp_error_no_network_message = 2131230825;
            public const int hockeyapp_expiry_info_text = 2131230826;
            public const int hockeyapp_expiry_info_title = 2131230827;
            public const int hockeyapp_feedback_attach_file = 2131230828;
            public const int hockeyapp_feedback_attach_picture = 2131230829;
            public const int hockeyapp_feedback_attachment_added = 2131230830;
            public const int hockeyapp_feedback_attachment_button_text = 2131230831;
            public const int hockeyapp_feedback_attachment_error = 2131230832;
            public const int hockeyapp_feedback_attachment_loading = 2131230833;
            public const int hockeyapp_feedback_attachment_remove_description = 2131230834;
            public const int hockeyapp_feedback_attachment_removed = 2131230835;
            public const int hockeyapp_feedback_email_hint = 2131230836;
            public const int hockeyapp_feedback_email_hint_required = 2131230837;
            public const int hockeyapp_feedback_fetching_feedback_text = 2131230838;
            public const int hockeyapp_feedback_last_updated_text = 2131230839;
            public const int hockeyapp_feedback_max_attachments_allowed = 2131230840;
            public const int hockeyapp_feedback_message_hint = 2131230841;
            public const int hockeyapp_feedback_message_hint_required = 2131230842;
            public const int hockeyapp_feedback_name_hint = 2131230843;
            public const int hockeyapp_feedback_name_hint_required = 2131230844;
            public const int hockeyapp_feedback_new_answer_notification_message = 2131230845;
            public const int hockeyapp_feedback_notification_channel = 2131230894;
            public const int hockeyapp_feedback_notification_title = 2131230846;
            public const int hockeyapp_feedback_refresh_button_text = 2131230847;
            public const int hockeyapp_feedback_response_button_text = 2131230848;
            public const int hockeyapp_feedback_screenshot_fail = 2131230849;
            public const int hockeyapp_feedback_screenshot_notification_message = 2131230850;
            public const int hockeyapp_feedback_select_file = 2131230851;
            public const int hockeyapp_feedback_select_picture = 2131230852;
            public const int hockeyapp_feedback_send_button_text = 2131230853;
            public const int hockeyapp_feedback_send_generic_error = 2131230854;
            public const int hockeyapp_feedback_send_network_error = 2131230855;
            public const int hockeyapp_feedback_sending_feedback_text = 2131230856;
            public const int hockeyapp_feedback_sent_toast = 2131230857;
            public const int hockeyapp_feedback_subject_hint = 2131230858;
            public const int hockeyapp_feedback_subject_hint_required = 2131230859;
            public const int hockeyapp_feedback_title = 2131230860;
            public const int hockeyapp_feedback_validate_email_empty = 2131230861;
            public const int hockeyapp_feedback_validate_email_error = 2131230862;
            public const int hockeyapp_feedback_validate_name_error = 2131230863;
            public const int hockeyapp_feedback_validate_subject_error = 2131230864;
            public const int hockeyapp_feedback_validate_text_error = 2131230865;
            public const int hockeyapp_login_email_hint_required = 2131230866;
            public const int hockeyapp_login_headline_text = 2131230867;
            public const int hockeyapp_login_headline_text_email_only = 2131230868;
            public const int hockeyapp_login_login_button_text = 2131230869;
            public const int hockeyapp_login_missing_credentials_toast = 2131230870;
            public const int hockeyapp_login_password_hint_required = 2131230871;
            public const int hockeyapp_paint_dialog_message = 2131230872;
            public const int hockeyapp_paint_dialog_negative_button = 2131230873;
            public const int hockeyapp_paint_dialog_neutral_button = 2131230874;
            public const int hockeyapp_paint_dialog_positive_button = 2131230875;
            public const int hockeyapp_paint_indicator_toast = 2131230876;
            public const int hockeyapp_paint_menu_clear = 2131230877;
            public const int hockeyapp_paint_menu_save = 2131230878;
            public const int hockeyapp_paint_menu_undo = 2131230879;
            public const int hockeyapp_update_already_installed = 2131230880;
            public const int hockeyapp_update_button = 2131230881;
            public const int hockeyapp_update_dialog_message = 2131230882;
            public const int hockeyapp_update_dialog_negative_button = 2131230883;
            public const int hockeyapp_update_dialog_positive_button = 2131230884;
            public const int hockeyapp_update_dialog_title = 2131230885;
            public const int hockeyapp_update_loading = 2131230886;
            public const int hockeyapp_update_mandatory_toast = 2131230887;
            public const int hockeyapp_update_newest_version = 2131230888;
            public const int hockeyapp_update_no_info = 2131230889;
            public const int hockeyapp_update_restore = 2131230890;
            public const int hockeyapp_update_title = 2131230891;
            public const int hockeyapp_update_unknown_size = 2131230892;
            public const int hockeyapp_update_version = 2131230893;
            public const int hockeyapp_update_version_details_label = 2131230895;
            public const int home = 2131230901;
            public const int hot1 = 2131230960;
            public const int hot2 = 2131230961;
            public const int hot3 = 2131230962;
            public const int info = 2131230905;
            public const int instagram = 2131230922;
            public const int instruments = 2131230963;
            public const int internet = 2131230923;
            public const int late_get_gift = 2131230972;
            public const int letter_i = 2131230944;
            public const int library_name = 2131230809;
            public const int messenger_send_button_text = 2131230746;
            public const int metro = 2131230914;
            public const int minus = 2131230955;
            public const int more = 2131230917;
            public const int now_get_gift = 2131230971;
            public const int odnoklassniki = 2131230927;
            public const int password_toggle_content_description = 2131230803;
            public const int path_password_eye = 2131230804;
            public const int path_password_eye_mask_strike_through = 2131230805;
            public const int path_password_eye_mask_visible = 2131230806;
            public const int path_password_strike_through = 2131230807;
            public const int pen = 2131230931;
            public const int phone = 2131230976;
            public const int photo = 2131230956;
            public const int pick_up = 2131230977;
            public const int pin = 2131230967;
            public const int plus = 2131230954;
            public const int point = 2131230911;
            public const int point_light = 2131230929;
            public const int profile_default_image = 2131230975;
            public const int qr_code = 2131230926;
            public const int qr_order = 2131230953;
            public const int redeem_dialog = 2131230981;
            public const int repeat = 2131230985;
            public const int sad_search = 2131230970;
            public const int sad_smile = 2131230958;
            public const int search = 2131230946;
            public const int search_menu_title = 2131230787;
            public const int settings = 2131230903;
            public const int settings_light = 2131230928;
            public const int settings_screen_title = 2131230999;
            public const int share = 2131230904;
            public const int show_menu = 2131230945;
            public const int sms = 2131230925;
            public const int split_order = 2131230943;
            public const int star_empty = 2131230900;
            public const int star_full = 2131230899;
            public const int star_in_box = 2131230898;
            public const int status_bar_notification_info_overflow = 2131230808;
            public const int sub_indicator = 2131230950;
            public const int success_sign = 2131230948;
            public const int takeout_icon = 2131230969;
            public const int tech_support = 2131230902;
            public const int temporary_orders = 2131230984;
            public const int timer = 2131230949;
            public const int trash = 2131230952;
            public const int tripadvisor = 2131230940;
            public const int twitter = 2131230924;
            public const int user_profile = 2131230906;
            public const int user_profile_transition_name = 2131231007;
            public const int vega = 2131230959;
            public const int vk = 2131230920;
            public const int wallet_buy_button_place_holder = 2131230727;

            static String()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private String()
            {
            }
        }
    }
}
