#pragma warning disable 1591

namespace com.syvetor.partner.syrebex {
	
	
	public partial class Resource {
		
		public class Color {
			
			// aapt resource value: 0x7f0800a0
			public const int AccentCardColor = 2131230880;
			
			// aapt resource value: 0x7f0800a1
			public const int AccentCardTextColor = 2131230881;
			
			// aapt resource value: 0x7f080091
			public const int AccentColor = 2131230865;
			
			// aapt resource value: 0x7f0800b4
			public const int AccentGradientDownColor = 2131230900;
			
			// aapt resource value: 0x7f0800b3
			public const int AccentGradientUpColor = 2131230899;
			
			// aapt resource value: 0x7f080093
			public const int AccentPressedColor = 2131230867;
			
			// aapt resource value: 0x7f080092
			public const int AccentTextColor = 2131230866;
			
			// aapt resource value: 0x7f080097
			public const int BackgroundColor = 2131230871;
			
			// aapt resource value: 0x7f080098
			public const int BackgroundTextColor = 2131230872;
			
			// aapt resource value: 0x7f08007b
			public const int BaseDefaultTextColor = 2131230843;
			
			// aapt resource value: 0x7f08007e
			public const int BaseDividerTextColor = 2131230846;
			
			// aapt resource value: 0x7f08007d
			public const int BaseHintTextColor = 2131230845;
			
			// aapt resource value: 0x7f08007c
			public const int BaseSecondaryTextColor = 2131230844;
			
			// aapt resource value: 0x7f08007f
			public const int BaseTintDarkPrimaryColor = 2131230847;
			
			// aapt resource value: 0x7f08009e
			public const int CardColor = 2131230878;
			
			// aapt resource value: 0x7f08009f
			public const int CardTextColor = 2131230879;
			
			// aapt resource value: 0x7f0800a6
			public const int CoinColor = 2131230886;
			
			// aapt resource value: 0x7f08009a
			public const int DefaultTextColor = 2131230874;
			
			// aapt resource value: 0x7f08009d
			public const int DividerTextColor = 2131230877;
			
			// aapt resource value: 0x7f080081
			public const int ErrorHighLightColor = 2131230849;
			
			// aapt resource value: 0x7f08009c
			public const int HintTextColor = 2131230876;
			
			// aapt resource value: 0x7f0800a4
			public const int InfoLabelColor = 2131230884;
			
			// aapt resource value: 0x7f0800a5
			public const int InfoLabelTextColor = 2131230885;
			
			// aapt resource value: 0x7f080090
			public const int IphoneNavigationBarActionsColor = 2131230864;
			
			// aapt resource value: 0x7f0800ba
			public const int MainBackgroundGradientDownColor = 2131230906;
			
			// aapt resource value: 0x7f0800b9
			public const int MainBackgroundGradientUpColor = 2131230905;
			
			// aapt resource value: 0x7f0800ae
			public const int MainScreenAllButtonColor = 2131230894;
			
			// aapt resource value: 0x7f0800b6
			public const int MainScreenAllButtonGradientDownColor = 2131230902;
			
			// aapt resource value: 0x7f0800b5
			public const int MainScreenAllButtonGradientUpColor = 2131230901;
			
			// aapt resource value: 0x7f0800b0
			public const int MainScreenAllButtonPressedColor = 2131230896;
			
			// aapt resource value: 0x7f0800af
			public const int MainScreenAllButtonTextColor = 2131230895;
			
			// aapt resource value: 0x7f0800ab
			public const int MainScreenDelimitersColor = 2131230891;
			
			// aapt resource value: 0x7f0800ac
			public const int MainScreenSecondaryDelimitersColor = 2131230892;
			
			// aapt resource value: 0x7f0800ad
			public const int MainScreenSecondaryDelimitersTextColor = 2131230893;
			
			// aapt resource value: 0x7f080094
			public const int MessageboxAccentTextColor = 2131230868;
			
			// aapt resource value: 0x7f080095
			public const int MessageboxAccentTextDisabledColor = 2131230869;
			
			// aapt resource value: 0x7f080096
			public const int MessageboxAccentTextPressedColor = 2131230870;
			
			// aapt resource value: 0x7f0800a9
			public const int NavigationDrawerAccentColor = 2131230889;
			
			// aapt resource value: 0x7f0800a7
			public const int NavigationDrawerColor = 2131230887;
			
			// aapt resource value: 0x7f0800aa
			public const int NavigationDrawerCopyrightTextColor = 2131230890;
			
			// aapt resource value: 0x7f0800a8
			public const int NavigationDrawerTextColor = 2131230888;
			
			// aapt resource value: 0x7f0800a2
			public const int PriceLabelColor = 2131230882;
			
			// aapt resource value: 0x7f0800a3
			public const int PriceLabelTextColor = 2131230883;
			
			// aapt resource value: 0x7f08008d
			public const int PrimaryColor = 2131230861;
			
			// aapt resource value: 0x7f0800b2
			public const int PrimaryGradientDownColor = 2131230898;
			
			// aapt resource value: 0x7f0800b1
			public const int PrimaryGradientUpColor = 2131230897;
			
			// aapt resource value: 0x7f08008f
			public const int PrimaryPressedColor = 2131230863;
			
			// aapt resource value: 0x7f08008e
			public const int PrimaryTextColor = 2131230862;
			
			// aapt resource value: 0x7f080099
			public const int SecondaryBackgroundColor = 2131230873;
			
			// aapt resource value: 0x7f0800b8
			public const int SecondaryBackgroundGradientDownColor = 2131230904;
			
			// aapt resource value: 0x7f0800b7
			public const int SecondaryBackgroundGradientUpColor = 2131230903;
			
			// aapt resource value: 0x7f08009b
			public const int SecondaryTextColor = 2131230875;
			
			// aapt resource value: 0x7f080080
			public const int WhiteOnDarkTextColor = 2131230848;
			
			// aapt resource value: 0x7f0800bb
			public const int abc_background_cache_hint_selector_material_dark = 2131230907;
			
			// aapt resource value: 0x7f0800bc
			public const int abc_background_cache_hint_selector_material_light = 2131230908;
			
			// aapt resource value: 0x7f0800bd
			public const int abc_btn_colored_borderless_text_material = 2131230909;
			
			// aapt resource value: 0x7f0800be
			public const int abc_btn_colored_text_material = 2131230910;
			
			// aapt resource value: 0x7f0800bf
			public const int abc_color_highlight_material = 2131230911;
			
			// aapt resource value: 0x7f0800c0
			public const int abc_hint_foreground_material_dark = 2131230912;
			
			// aapt resource value: 0x7f0800c1
			public const int abc_hint_foreground_material_light = 2131230913;
			
			// aapt resource value: 0x7f08002c
			public const int abc_input_method_navigation_guard = 2131230764;
			
			// aapt resource value: 0x7f0800c2
			public const int abc_primary_text_disable_only_material_dark = 2131230914;
			
			// aapt resource value: 0x7f0800c3
			public const int abc_primary_text_disable_only_material_light = 2131230915;
			
			// aapt resource value: 0x7f0800c4
			public const int abc_primary_text_material_dark = 2131230916;
			
			// aapt resource value: 0x7f0800c5
			public const int abc_primary_text_material_light = 2131230917;
			
			// aapt resource value: 0x7f0800c6
			public const int abc_search_url_text = 2131230918;
			
			// aapt resource value: 0x7f08002d
			public const int abc_search_url_text_normal = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int abc_search_url_text_pressed = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public const int abc_search_url_text_selected = 2131230767;
			
			// aapt resource value: 0x7f0800c7
			public const int abc_secondary_text_material_dark = 2131230919;
			
			// aapt resource value: 0x7f0800c8
			public const int abc_secondary_text_material_light = 2131230920;
			
			// aapt resource value: 0x7f0800c9
			public const int abc_tint_btn_checkable = 2131230921;
			
			// aapt resource value: 0x7f0800ca
			public const int abc_tint_default = 2131230922;
			
			// aapt resource value: 0x7f0800cb
			public const int abc_tint_edittext = 2131230923;
			
			// aapt resource value: 0x7f0800cc
			public const int abc_tint_seek_thumb = 2131230924;
			
			// aapt resource value: 0x7f0800cd
			public const int abc_tint_spinner = 2131230925;
			
			// aapt resource value: 0x7f0800ce
			public const int abc_tint_switch_thumb = 2131230926;
			
			// aapt resource value: 0x7f0800cf
			public const int abc_tint_switch_track = 2131230927;
			
			// aapt resource value: 0x7f080030
			public const int accent_material_dark = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int accent_material_light = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int background_floating_material_dark = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int background_floating_material_light = 2131230771;
			
			// aapt resource value: 0x7f080034
			public const int background_material_dark = 2131230772;
			
			// aapt resource value: 0x7f080035
			public const int background_material_light = 2131230773;
			
			// aapt resource value: 0x7f08008c
			public const int bank_card_selector_background = 2131230860;
			
			// aapt resource value: 0x7f080036
			public const int bright_foreground_disabled_material_dark = 2131230774;
			
			// aapt resource value: 0x7f080037
			public const int bright_foreground_disabled_material_light = 2131230775;
			
			// aapt resource value: 0x7f080038
			public const int bright_foreground_inverse_material_dark = 2131230776;
			
			// aapt resource value: 0x7f080039
			public const int bright_foreground_inverse_material_light = 2131230777;
			
			// aapt resource value: 0x7f08003a
			public const int bright_foreground_material_dark = 2131230778;
			
			// aapt resource value: 0x7f08003b
			public const int bright_foreground_material_light = 2131230779;
			
			// aapt resource value: 0x7f08003c
			public const int button_material_dark = 2131230780;
			
			// aapt resource value: 0x7f08003d
			public const int button_material_light = 2131230781;
			
			// aapt resource value: 0x7f080027
			public const int cardview_dark_background = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int cardview_light_background = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int cardview_shadow_end_color = 2131230761;
			
			// aapt resource value: 0x7f08002a
			public const int cardview_shadow_start_color = 2131230762;
			
			// aapt resource value: 0x7f080089
			public const int circle_do_hint_color = 2131230857;
			
			// aapt resource value: 0x7f080015
			public const int com_facebook_blue = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int com_facebook_button_background_color = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int com_facebook_button_background_color_disabled = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int com_facebook_button_background_color_focused = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int com_facebook_button_background_color_focused_disabled = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int com_facebook_button_background_color_pressed = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int com_facebook_button_background_color_selected = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int com_facebook_button_border_color_focused = 2131230748;
			
			// aapt resource value: 0x7f08001d
			public const int com_facebook_button_login_silver_background_color = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int com_facebook_button_login_silver_background_color_pressed = 2131230750;
			
			// aapt resource value: 0x7f08001f
			public const int com_facebook_button_send_background_color = 2131230751;
			
			// aapt resource value: 0x7f080020
			public const int com_facebook_button_send_background_color_pressed = 2131230752;
			
			// aapt resource value: 0x7f0800d0
			public const int com_facebook_button_text_color = 2131230928;
			
			// aapt resource value: 0x7f080021
			public const int com_facebook_device_auth_text = 2131230753;
			
			// aapt resource value: 0x7f080022
			public const int com_facebook_likeboxcountview_border_color = 2131230754;
			
			// aapt resource value: 0x7f080023
			public const int com_facebook_likeboxcountview_text_color = 2131230755;
			
			// aapt resource value: 0x7f080024
			public const int com_facebook_likeview_text_color = 2131230756;
			
			// aapt resource value: 0x7f080025
			public const int com_facebook_messenger_blue = 2131230757;
			
			// aapt resource value: 0x7f0800d1
			public const int com_facebook_send_button_text_color = 2131230929;
			
			// aapt resource value: 0x7f080026
			public const int com_facebook_share_button_text_color = 2131230758;
			
			// aapt resource value: 0x7f0800d2
			public const int common_google_signin_btn_text_dark = 2131230930;
			
			// aapt resource value: 0x7f08000d
			public const int common_google_signin_btn_text_dark_default = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int common_google_signin_btn_text_dark_disabled = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int common_google_signin_btn_text_dark_focused = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int common_google_signin_btn_text_dark_pressed = 2131230736;
			
			// aapt resource value: 0x7f0800d3
			public const int common_google_signin_btn_text_light = 2131230931;
			
			// aapt resource value: 0x7f080011
			public const int common_google_signin_btn_text_light_default = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int common_google_signin_btn_text_light_disabled = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int common_google_signin_btn_text_light_focused = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int common_google_signin_btn_text_light_pressed = 2131230740;
			
			// aapt resource value: 0x7f08008b
			public const int default_color = 2131230859;
			
			// aapt resource value: 0x7f0800d4
			public const int delivery_bar_text_color = 2131230932;
			
			// aapt resource value: 0x7f080066
			public const int design_bottom_navigation_shadow_color = 2131230822;
			
			// aapt resource value: 0x7f0800d5
			public const int design_error = 2131230933;
			
			// aapt resource value: 0x7f080067
			public const int design_fab_shadow_end_color = 2131230823;
			
			// aapt resource value: 0x7f080068
			public const int design_fab_shadow_mid_color = 2131230824;
			
			// aapt resource value: 0x7f080069
			public const int design_fab_shadow_start_color = 2131230825;
			
			// aapt resource value: 0x7f08006a
			public const int design_fab_stroke_end_inner_color = 2131230826;
			
			// aapt resource value: 0x7f08006b
			public const int design_fab_stroke_end_outer_color = 2131230827;
			
			// aapt resource value: 0x7f08006c
			public const int design_fab_stroke_top_inner_color = 2131230828;
			
			// aapt resource value: 0x7f08006d
			public const int design_fab_stroke_top_outer_color = 2131230829;
			
			// aapt resource value: 0x7f08006e
			public const int design_snackbar_background_color = 2131230830;
			
			// aapt resource value: 0x7f08006f
			public const int design_textinput_error_color_dark = 2131230831;
			
			// aapt resource value: 0x7f080070
			public const int design_textinput_error_color_light = 2131230832;
			
			// aapt resource value: 0x7f0800d6
			public const int design_tint_password_toggle = 2131230934;
			
			// aapt resource value: 0x7f08003e
			public const int dim_foreground_disabled_material_dark = 2131230782;
			
			// aapt resource value: 0x7f08003f
			public const int dim_foreground_disabled_material_light = 2131230783;
			
			// aapt resource value: 0x7f080040
			public const int dim_foreground_material_dark = 2131230784;
			
			// aapt resource value: 0x7f080041
			public const int dim_foreground_material_light = 2131230785;
			
			// aapt resource value: 0x7f0800d7
			public const int edit_text_tintable = 2131230935;
			
			// aapt resource value: 0x7f0800d8
			public const int edit_text_tintable_messagebox = 2131230936;
			
			// aapt resource value: 0x7f080042
			public const int foreground_material_dark = 2131230786;
			
			// aapt resource value: 0x7f080043
			public const int foreground_material_light = 2131230787;
			
			// aapt resource value: 0x7f080044
			public const int highlighted_text_material_dark = 2131230788;
			
			// aapt resource value: 0x7f080045
			public const int highlighted_text_material_light = 2131230789;
			
			// aapt resource value: 0x7f080071
			public const int hockeyapp_background_header = 2131230833;
			
			// aapt resource value: 0x7f080072
			public const int hockeyapp_background_light = 2131230834;
			
			// aapt resource value: 0x7f080073
			public const int hockeyapp_background_white = 2131230835;
			
			// aapt resource value: 0x7f080074
			public const int hockeyapp_button_background = 2131230836;
			
			// aapt resource value: 0x7f080075
			public const int hockeyapp_button_background_pressed = 2131230837;
			
			// aapt resource value: 0x7f080076
			public const int hockeyapp_button_background_selected = 2131230838;
			
			// aapt resource value: 0x7f080077
			public const int hockeyapp_text_black = 2131230839;
			
			// aapt resource value: 0x7f080078
			public const int hockeyapp_text_light = 2131230840;
			
			// aapt resource value: 0x7f080079
			public const int hockeyapp_text_normal = 2131230841;
			
			// aapt resource value: 0x7f08007a
			public const int hockeyapp_text_white = 2131230842;
			
			// aapt resource value: 0x7f080082
			public const int loading_screen_progressbar_background = 2131230850;
			
			// aapt resource value: 0x7f080046
			public const int material_blue_grey_800 = 2131230790;
			
			// aapt resource value: 0x7f080047
			public const int material_blue_grey_900 = 2131230791;
			
			// aapt resource value: 0x7f080048
			public const int material_blue_grey_950 = 2131230792;
			
			// aapt resource value: 0x7f080049
			public const int material_deep_teal_200 = 2131230793;
			
			// aapt resource value: 0x7f08004a
			public const int material_deep_teal_500 = 2131230794;
			
			// aapt resource value: 0x7f08004b
			public const int material_grey_100 = 2131230795;
			
			// aapt resource value: 0x7f08004c
			public const int material_grey_300 = 2131230796;
			
			// aapt resource value: 0x7f08004d
			public const int material_grey_50 = 2131230797;
			
			// aapt resource value: 0x7f08004e
			public const int material_grey_600 = 2131230798;
			
			// aapt resource value: 0x7f08004f
			public const int material_grey_800 = 2131230799;
			
			// aapt resource value: 0x7f080050
			public const int material_grey_850 = 2131230800;
			
			// aapt resource value: 0x7f080051
			public const int material_grey_900 = 2131230801;
			
			// aapt resource value: 0x7f0800d9
			public const int messagebox_button_color = 2131230937;
			
			// aapt resource value: 0x7f0800da
			public const int messagebox_button_color_accent = 2131230938;
			
			// aapt resource value: 0x7f08002b
			public const int notification_action_color_filter = 2131230763;
			
			// aapt resource value: 0x7f080052
			public const int notification_icon_bg_color = 2131230802;
			
			// aapt resource value: 0x7f080053
			public const int notification_material_background_media_default_color = 2131230803;
			
			// aapt resource value: 0x7f08008a
			public const int pressed_color = 2131230858;
			
			// aapt resource value: 0x7f080054
			public const int primary_dark_material_dark = 2131230804;
			
			// aapt resource value: 0x7f080055
			public const int primary_dark_material_light = 2131230805;
			
			// aapt resource value: 0x7f080056
			public const int primary_material_dark = 2131230806;
			
			// aapt resource value: 0x7f080057
			public const int primary_material_light = 2131230807;
			
			// aapt resource value: 0x7f080058
			public const int primary_text_default_material_dark = 2131230808;
			
			// aapt resource value: 0x7f080059
			public const int primary_text_default_material_light = 2131230809;
			
			// aapt resource value: 0x7f08005a
			public const int primary_text_disabled_material_dark = 2131230810;
			
			// aapt resource value: 0x7f08005b
			public const int primary_text_disabled_material_light = 2131230811;
			
			// aapt resource value: 0x7f08005c
			public const int ripple_material_dark = 2131230812;
			
			// aapt resource value: 0x7f08005d
			public const int ripple_material_light = 2131230813;
			
			// aapt resource value: 0x7f08005e
			public const int secondary_text_default_material_dark = 2131230814;
			
			// aapt resource value: 0x7f08005f
			public const int secondary_text_default_material_light = 2131230815;
			
			// aapt resource value: 0x7f080060
			public const int secondary_text_disabled_material_dark = 2131230816;
			
			// aapt resource value: 0x7f080061
			public const int secondary_text_disabled_material_light = 2131230817;
			
			// aapt resource value: 0x7f080088
			public const int sum_input_line_color = 2131230856;
			
			// aapt resource value: 0x7f080084
			public const int swipe_to_refresh_1 = 2131230852;
			
			// aapt resource value: 0x7f080085
			public const int swipe_to_refresh_2 = 2131230853;
			
			// aapt resource value: 0x7f080086
			public const int swipe_to_refresh_3 = 2131230854;
			
			// aapt resource value: 0x7f080087
			public const int swipe_to_refresh_4 = 2131230855;
			
			// aapt resource value: 0x7f080062
			public const int switch_thumb_disabled_material_dark = 2131230818;
			
			// aapt resource value: 0x7f080063
			public const int switch_thumb_disabled_material_light = 2131230819;
			
			// aapt resource value: 0x7f0800db
			public const int switch_thumb_material_dark = 2131230939;
			
			// aapt resource value: 0x7f0800dc
			public const int switch_thumb_material_light = 2131230940;
			
			// aapt resource value: 0x7f080064
			public const int switch_thumb_normal_material_dark = 2131230820;
			
			// aapt resource value: 0x7f080065
			public const int switch_thumb_normal_material_light = 2131230821;
			
			// aapt resource value: 0x7f0800dd
			public const int text_color_for_button = 2131230941;
			
			// aapt resource value: 0x7f080083
			public const int transparent_white_color = 2131230851;
			
			// aapt resource value: 0x7f080000
			public const int wallet_bright_foreground_disabled_holo_light = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int wallet_bright_foreground_holo_dark = 2131230721;
			
			// aapt resource value: 0x7f080002
			public const int wallet_bright_foreground_holo_light = 2131230722;
			
			// aapt resource value: 0x7f080003
			public const int wallet_dim_foreground_disabled_holo_dark = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int wallet_dim_foreground_holo_dark = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int wallet_dim_foreground_inverse_disabled_holo_dark = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int wallet_dim_foreground_inverse_holo_dark = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int wallet_highlighted_text_holo_dark = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int wallet_highlighted_text_holo_light = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int wallet_hint_foreground_holo_dark = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int wallet_hint_foreground_holo_light = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int wallet_holo_blue_light = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int wallet_link_text_light = 2131230732;
			
			// aapt resource value: 0x7f0800de
			public const int wallet_primary_text_holo_light = 2131230942;
			
			// aapt resource value: 0x7f0800df
			public const int wallet_secondary_text_holo_dark = 2131230943;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f0c0029
			public const int abc_action_bar_content_inset_material = 2131492905;
			
			// aapt resource value: 0x7f0c002a
			public const int abc_action_bar_content_inset_with_nav = 2131492906;
			
			// aapt resource value: 0x7f0c001e
			public const int abc_action_bar_default_height_material = 2131492894;
			
			// aapt resource value: 0x7f0c002b
			public const int abc_action_bar_default_padding_end_material = 2131492907;
			
			// aapt resource value: 0x7f0c002c
			public const int abc_action_bar_default_padding_start_material = 2131492908;
			
			// aapt resource value: 0x7f0c0032
			public const int abc_action_bar_elevation_material = 2131492914;
			
			// aapt resource value: 0x7f0c0033
			public const int abc_action_bar_icon_vertical_padding_material = 2131492915;
			
			// aapt resource value: 0x7f0c0034
			public const int abc_action_bar_overflow_padding_end_material = 2131492916;
			
			// aapt resource value: 0x7f0c0035
			public const int abc_action_bar_overflow_padding_start_material = 2131492917;
			
			// aapt resource value: 0x7f0c001f
			public const int abc_action_bar_progress_bar_size = 2131492895;
			
			// aapt resource value: 0x7f0c0036
			public const int abc_action_bar_stacked_max_height = 2131492918;
			
			// aapt resource value: 0x7f0c0037
			public const int abc_action_bar_stacked_tab_max_width = 2131492919;
			
			// aapt resource value: 0x7f0c0038
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131492920;
			
			// aapt resource value: 0x7f0c0039
			public const int abc_action_bar_subtitle_top_margin_material = 2131492921;
			
			// aapt resource value: 0x7f0c003a
			public const int abc_action_button_min_height_material = 2131492922;
			
			// aapt resource value: 0x7f0c003b
			public const int abc_action_button_min_width_material = 2131492923;
			
			// aapt resource value: 0x7f0c003c
			public const int abc_action_button_min_width_overflow_material = 2131492924;
			
			// aapt resource value: 0x7f0c001d
			public const int abc_alert_dialog_button_bar_height = 2131492893;
			
			// aapt resource value: 0x7f0c003d
			public const int abc_button_inset_horizontal_material = 2131492925;
			
			// aapt resource value: 0x7f0c003e
			public const int abc_button_inset_vertical_material = 2131492926;
			
			// aapt resource value: 0x7f0c003f
			public const int abc_button_padding_horizontal_material = 2131492927;
			
			// aapt resource value: 0x7f0c0040
			public const int abc_button_padding_vertical_material = 2131492928;
			
			// aapt resource value: 0x7f0c0041
			public const int abc_cascading_menus_min_smallest_width = 2131492929;
			
			// aapt resource value: 0x7f0c0022
			public const int abc_config_prefDialogWidth = 2131492898;
			
			// aapt resource value: 0x7f0c0042
			public const int abc_control_corner_material = 2131492930;
			
			// aapt resource value: 0x7f0c0043
			public const int abc_control_inset_material = 2131492931;
			
			// aapt resource value: 0x7f0c0044
			public const int abc_control_padding_material = 2131492932;
			
			// aapt resource value: 0x7f0c0023
			public const int abc_dialog_fixed_height_major = 2131492899;
			
			// aapt resource value: 0x7f0c0024
			public const int abc_dialog_fixed_height_minor = 2131492900;
			
			// aapt resource value: 0x7f0c0025
			public const int abc_dialog_fixed_width_major = 2131492901;
			
			// aapt resource value: 0x7f0c0026
			public const int abc_dialog_fixed_width_minor = 2131492902;
			
			// aapt resource value: 0x7f0c0045
			public const int abc_dialog_list_padding_bottom_no_buttons = 2131492933;
			
			// aapt resource value: 0x7f0c0046
			public const int abc_dialog_list_padding_top_no_title = 2131492934;
			
			// aapt resource value: 0x7f0c0027
			public const int abc_dialog_min_width_major = 2131492903;
			
			// aapt resource value: 0x7f0c0028
			public const int abc_dialog_min_width_minor = 2131492904;
			
			// aapt resource value: 0x7f0c0047
			public const int abc_dialog_padding_material = 2131492935;
			
			// aapt resource value: 0x7f0c0048
			public const int abc_dialog_padding_top_material = 2131492936;
			
			// aapt resource value: 0x7f0c0049
			public const int abc_dialog_title_divider_material = 2131492937;
			
			// aapt resource value: 0x7f0c004a
			public const int abc_disabled_alpha_material_dark = 2131492938;
			
			// aapt resource value: 0x7f0c004b
			public const int abc_disabled_alpha_material_light = 2131492939;
			
			// aapt resource value: 0x7f0c004c
			public const int abc_dropdownitem_icon_width = 2131492940;
			
			// aapt resource value: 0x7f0c004d
			public const int abc_dropdownitem_text_padding_left = 2131492941;
			
			// aapt resource value: 0x7f0c004e
			public const int abc_dropdownitem_text_padding_right = 2131492942;
			
			// aapt resource value: 0x7f0c004f
			public const int abc_edit_text_inset_bottom_material = 2131492943;
			
			// aapt resource value: 0x7f0c0050
			public const int abc_edit_text_inset_horizontal_material = 2131492944;
			
			// aapt resource value: 0x7f0c0051
			public const int abc_edit_text_inset_top_material = 2131492945;
			
			// aapt resource value: 0x7f0c0052
			public const int abc_floating_window_z = 2131492946;
			
			// aapt resource value: 0x7f0c0053
			public const int abc_list_item_padding_horizontal_material = 2131492947;
			
			// aapt resource value: 0x7f0c0054
			public const int abc_panel_menu_list_width = 2131492948;
			
			// aapt resource value: 0x7f0c0055
			public const int abc_progress_bar_height_material = 2131492949;
			
			// aapt resource value: 0x7f0c0056
			public const int abc_search_view_preferred_height = 2131492950;
			
			// aapt resource value: 0x7f0c0057
			public const int abc_search_view_preferred_width = 2131492951;
			
			// aapt resource value: 0x7f0c0058
			public const int abc_seekbar_track_background_height_material = 2131492952;
			
			// aapt resource value: 0x7f0c0059
			public const int abc_seekbar_track_progress_height_material = 2131492953;
			
			// aapt resource value: 0x7f0c005a
			public const int abc_select_dialog_padding_start_material = 2131492954;
			
			// aapt resource value: 0x7f0c002e
			public const int abc_switch_padding = 2131492910;
			
			// aapt resource value: 0x7f0c005b
			public const int abc_text_size_body_1_material = 2131492955;
			
			// aapt resource value: 0x7f0c005c
			public const int abc_text_size_body_2_material = 2131492956;
			
			// aapt resource value: 0x7f0c005d
			public const int abc_text_size_button_material = 2131492957;
			
			// aapt resource value: 0x7f0c005e
			public const int abc_text_size_caption_material = 2131492958;
			
			// aapt resource value: 0x7f0c005f
			public const int abc_text_size_display_1_material = 2131492959;
			
			// aapt resource value: 0x7f0c0060
			public const int abc_text_size_display_2_material = 2131492960;
			
			// aapt resource value: 0x7f0c0061
			public const int abc_text_size_display_3_material = 2131492961;
			
			// aapt resource value: 0x7f0c0062
			public const int abc_text_size_display_4_material = 2131492962;
			
			// aapt resource value: 0x7f0c0063
			public const int abc_text_size_headline_material = 2131492963;
			
			// aapt resource value: 0x7f0c0064
			public const int abc_text_size_large_material = 2131492964;
			
			// aapt resource value: 0x7f0c0065
			public const int abc_text_size_medium_material = 2131492965;
			
			// aapt resource value: 0x7f0c0066
			public const int abc_text_size_menu_header_material = 2131492966;
			
			// aapt resource value: 0x7f0c0067
			public const int abc_text_size_menu_material = 2131492967;
			
			// aapt resource value: 0x7f0c0068
			public const int abc_text_size_small_material = 2131492968;
			
			// aapt resource value: 0x7f0c0069
			public const int abc_text_size_subhead_material = 2131492969;
			
			// aapt resource value: 0x7f0c0020
			public const int abc_text_size_subtitle_material_toolbar = 2131492896;
			
			// aapt resource value: 0x7f0c006a
			public const int abc_text_size_title_material = 2131492970;
			
			// aapt resource value: 0x7f0c0021
			public const int abc_text_size_title_material_toolbar = 2131492897;
			
			// aapt resource value: 0x7f0c0118
			public const int alert_dialog_corner_radius = 2131493144;
			
			// aapt resource value: 0x7f0c010e
			public const int app_action_bar_height = 2131493134;
			
			// aapt resource value: 0x7f0c00b0
			public const int app_bar_height = 2131493040;
			
			// aapt resource value: 0x7f0c00c2
			public const int arrow_down_margin_top = 2131493058;
			
			// aapt resource value: 0x7f0c00c3
			public const int arrow_size = 2131493059;
			
			// aapt resource value: 0x7f0c00c7
			public const int auth_horizontal_margin = 2131493063;
			
			// aapt resource value: 0x7f0c0105
			public const int auth_text_padding_left = 2131493125;
			
			// aapt resource value: 0x7f0c00e7
			public const int bage_bottom_padding = 2131493095;
			
			// aapt resource value: 0x7f0c00b2
			public const int bank_card_height = 2131493042;
			
			// aapt resource value: 0x7f0c00b3
			public const int bank_card_width = 2131493043;
			
			// aapt resource value: 0x7f0c00a5
			public const int base_margin_eight = 2131493029;
			
			// aapt resource value: 0x7f0c00a9
			public const int base_margin_forty_eight = 2131493033;
			
			// aapt resource value: 0x7f0c00a8
			public const int base_margin_fourteen = 2131493032;
			
			// aapt resource value: 0x7f0c00a6
			public const int base_margin_sixteen = 2131493030;
			
			// aapt resource value: 0x7f0c00a7
			public const int base_margin_twenty_four = 2131493031;
			
			// aapt resource value: 0x7f0c00af
			public const int bill_right_padding = 2131493039;
			
			// aapt resource value: 0x7f0c0113
			public const int border_thin = 2131493139;
			
			// aapt resource value: 0x7f0c00ab
			public const int bottom_control_button_elevation = 2131493035;
			
			// aapt resource value: 0x7f0c00b4
			public const int bottom_panel_button_height = 2131493044;
			
			// aapt resource value: 0x7f0c0117
			public const int bottom_section_padding = 2131493143;
			
			// aapt resource value: 0x7f0c00f5
			public const int card_activity_overlap_heght = 2131493109;
			
			// aapt resource value: 0x7f0c00ef
			public const int card_validation_header_text = 2131493103;
			
			// aapt resource value: 0x7f0c010a
			public const int card_view_content_padding_bottom = 2131493130;
			
			// aapt resource value: 0x7f0c010b
			public const int card_view_content_padding_left = 2131493131;
			
			// aapt resource value: 0x7f0c010c
			public const int card_view_content_padding_right = 2131493132;
			
			// aapt resource value: 0x7f0c010d
			public const int card_view_content_padding_top = 2131493133;
			
			// aapt resource value: 0x7f0c0107
			public const int card_view_corner_radius = 2131493127;
			
			// aapt resource value: 0x7f0c0108
			public const int card_view_customize_corner_radius = 2131493128;
			
			// aapt resource value: 0x7f0c0109
			public const int card_view_elevation = 2131493129;
			
			// aapt resource value: 0x7f0c001a
			public const int cardview_compat_inset_shadow = 2131492890;
			
			// aapt resource value: 0x7f0c001b
			public const int cardview_default_elevation = 2131492891;
			
			// aapt resource value: 0x7f0c001c
			public const int cardview_default_radius = 2131492892;
			
			// aapt resource value: 0x7f0c0000
			public const int com_facebook_auth_dialog_corner_radius = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int com_facebook_auth_dialog_corner_radius_oversized = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int com_facebook_button_corner_radius = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int com_facebook_likeboxcountview_border_radius = 2131492867;
			
			// aapt resource value: 0x7f0c0004
			public const int com_facebook_likeboxcountview_border_width = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int com_facebook_likeboxcountview_caret_height = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int com_facebook_likeboxcountview_caret_width = 2131492870;
			
			// aapt resource value: 0x7f0c0007
			public const int com_facebook_likeboxcountview_text_padding = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int com_facebook_likeboxcountview_text_size = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int com_facebook_likeview_edge_padding = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int com_facebook_likeview_internal_padding = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int com_facebook_likeview_text_size = 2131492875;
			
			// aapt resource value: 0x7f0c000c
			public const int com_facebook_profilepictureview_preset_size_large = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int com_facebook_profilepictureview_preset_size_normal = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int com_facebook_profilepictureview_preset_size_small = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int com_facebook_share_button_compound_drawable_padding = 2131492879;
			
			// aapt resource value: 0x7f0c0010
			public const int com_facebook_share_button_padding_bottom = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int com_facebook_share_button_padding_left = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public const int com_facebook_share_button_padding_right = 2131492882;
			
			// aapt resource value: 0x7f0c0013
			public const int com_facebook_share_button_padding_top = 2131492883;
			
			// aapt resource value: 0x7f0c0014
			public const int com_facebook_share_button_text_size = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public const int com_facebook_tooltip_horizontal_padding = 2131492885;
			
			// aapt resource value: 0x7f0c00c1
			public const int custom_del_button_height = 2131493057;
			
			// aapt resource value: 0x7f0c00c0
			public const int custom_del_button_width = 2131493056;
			
			// aapt resource value: 0x7f0c0115
			public const int custom_section_bottom_padding = 2131493141;
			
			// aapt resource value: 0x7f0c0116
			public const int custom_shadow_padding = 2131493142;
			
			// aapt resource value: 0x7f0c0019
			public const int default_gap = 2131492889;
			
			// aapt resource value: 0x7f0c00cf
			public const int default_radius_circle = 2131493071;
			
			// aapt resource value: 0x7f0c0087
			public const int design_appbar_elevation = 2131492999;
			
			// aapt resource value: 0x7f0c0088
			public const int design_bottom_navigation_active_item_max_width = 2131493000;
			
			// aapt resource value: 0x7f0c0089
			public const int design_bottom_navigation_active_text_size = 2131493001;
			
			// aapt resource value: 0x7f0c008a
			public const int design_bottom_navigation_elevation = 2131493002;
			
			// aapt resource value: 0x7f0c008b
			public const int design_bottom_navigation_height = 2131493003;
			
			// aapt resource value: 0x7f0c008c
			public const int design_bottom_navigation_item_max_width = 2131493004;
			
			// aapt resource value: 0x7f0c008d
			public const int design_bottom_navigation_item_min_width = 2131493005;
			
			// aapt resource value: 0x7f0c008e
			public const int design_bottom_navigation_margin = 2131493006;
			
			// aapt resource value: 0x7f0c008f
			public const int design_bottom_navigation_shadow_height = 2131493007;
			
			// aapt resource value: 0x7f0c0090
			public const int design_bottom_navigation_text_size = 2131493008;
			
			// aapt resource value: 0x7f0c0091
			public const int design_bottom_sheet_modal_elevation = 2131493009;
			
			// aapt resource value: 0x7f0c0092
			public const int design_bottom_sheet_peek_height_min = 2131493010;
			
			// aapt resource value: 0x7f0c0093
			public const int design_fab_border_width = 2131493011;
			
			// aapt resource value: 0x7f0c0094
			public const int design_fab_elevation = 2131493012;
			
			// aapt resource value: 0x7f0c0095
			public const int design_fab_image_size = 2131493013;
			
			// aapt resource value: 0x7f0c0096
			public const int design_fab_size_mini = 2131493014;
			
			// aapt resource value: 0x7f0c0097
			public const int design_fab_size_normal = 2131493015;
			
			// aapt resource value: 0x7f0c0098
			public const int design_fab_translation_z_pressed = 2131493016;
			
			// aapt resource value: 0x7f0c0099
			public const int design_navigation_elevation = 2131493017;
			
			// aapt resource value: 0x7f0c009a
			public const int design_navigation_icon_padding = 2131493018;
			
			// aapt resource value: 0x7f0c009b
			public const int design_navigation_icon_size = 2131493019;
			
			// aapt resource value: 0x7f0c007f
			public const int design_navigation_max_width = 2131492991;
			
			// aapt resource value: 0x7f0c009c
			public const int design_navigation_padding_bottom = 2131493020;
			
			// aapt resource value: 0x7f0c009d
			public const int design_navigation_separator_vertical_padding = 2131493021;
			
			// aapt resource value: 0x7f0c0080
			public const int design_snackbar_action_inline_max_width = 2131492992;
			
			// aapt resource value: 0x7f0c0081
			public const int design_snackbar_background_corner_radius = 2131492993;
			
			// aapt resource value: 0x7f0c009e
			public const int design_snackbar_elevation = 2131493022;
			
			// aapt resource value: 0x7f0c0082
			public const int design_snackbar_extra_spacing_horizontal = 2131492994;
			
			// aapt resource value: 0x7f0c0083
			public const int design_snackbar_max_width = 2131492995;
			
			// aapt resource value: 0x7f0c0084
			public const int design_snackbar_min_width = 2131492996;
			
			// aapt resource value: 0x7f0c009f
			public const int design_snackbar_padding_horizontal = 2131493023;
			
			// aapt resource value: 0x7f0c00a0
			public const int design_snackbar_padding_vertical = 2131493024;
			
			// aapt resource value: 0x7f0c0085
			public const int design_snackbar_padding_vertical_2lines = 2131492997;
			
			// aapt resource value: 0x7f0c00a1
			public const int design_snackbar_text_size = 2131493025;
			
			// aapt resource value: 0x7f0c00a2
			public const int design_tab_max_width = 2131493026;
			
			// aapt resource value: 0x7f0c0086
			public const int design_tab_scrollable_min_width = 2131492998;
			
			// aapt resource value: 0x7f0c00a3
			public const int design_tab_text_size = 2131493027;
			
			// aapt resource value: 0x7f0c00a4
			public const int design_tab_text_size_2line = 2131493028;
			
			// aapt resource value: 0x7f0c00bd
			public const int dialog_header_text_size = 2131493053;
			
			// aapt resource value: 0x7f0c00de
			public const int dialog_window_margin = 2131493086;
			
			// aapt resource value: 0x7f0c006b
			public const int disabled_alpha_material_dark = 2131492971;
			
			// aapt resource value: 0x7f0c006c
			public const int disabled_alpha_material_light = 2131492972;
			
			// aapt resource value: 0x7f0c00b8
			public const int do_bottom_panel_height = 2131493048;
			
			// aapt resource value: 0x7f0c00f7
			public const int do_hint_button_size = 2131493111;
			
			// aapt resource value: 0x7f0c00f6
			public const int do_hint_description_size = 2131493110;
			
			// aapt resource value: 0x7f0c00b9
			public const int do_item_position_description_max_height = 2131493049;
			
			// aapt resource value: 0x7f0c00bc
			public const int do_success_screen_horizontal_margin = 2131493052;
			
			// aapt resource value: 0x7f0c00bb
			public const int drawable_left_padding_button = 2131493051;
			
			// aapt resource value: 0x7f0c0111
			public const int fab_margin_right = 2131493137;
			
			// aapt resource value: 0x7f0c00be
			public const int fix_text_left_padding = 2131493054;
			
			// aapt resource value: 0x7f0c00bf
			public const int fix_text_left_padding_plus_16dp = 2131493055;
			
			// aapt resource value: 0x7f0c00b7
			public const int gradient_description_container_height = 2131493047;
			
			// aapt resource value: 0x7f0c00d2
			public const int gradient_height = 2131493074;
			
			// aapt resource value: 0x7f0c00b1
			public const int greeting_toolbar_height = 2131493041;
			
			// aapt resource value: 0x7f0c00fa
			public const int header_icon_size = 2131493114;
			
			// aapt resource value: 0x7f0c00f9
			public const int header_text_size = 2131493113;
			
			// aapt resource value: 0x7f0c006d
			public const int highlight_alpha_material_colored = 2131492973;
			
			// aapt resource value: 0x7f0c006e
			public const int highlight_alpha_material_dark = 2131492974;
			
			// aapt resource value: 0x7f0c006f
			public const int highlight_alpha_material_light = 2131492975;
			
			// aapt resource value: 0x7f0c0070
			public const int hint_alpha_material_dark = 2131492976;
			
			// aapt resource value: 0x7f0c0071
			public const int hint_alpha_material_light = 2131492977;
			
			// aapt resource value: 0x7f0c0072
			public const int hint_pressed_alpha_material_dark = 2131492978;
			
			// aapt resource value: 0x7f0c0073
			public const int hint_pressed_alpha_material_light = 2131492979;
			
			// aapt resource value: 0x7f0c00cd
			public const int image_behavior_finalHeight = 2131493069;
			
			// aapt resource value: 0x7f0c00cb
			public const int image_behavior_finalXPadding = 2131493067;
			
			// aapt resource value: 0x7f0c00cc
			public const int image_behavior_finalYPosition = 2131493068;
			
			// aapt resource value: 0x7f0c00da
			public const int info_screen_networks_icon_size = 2131493082;
			
			// aapt resource value: 0x7f0c00e2
			public const int input_sum_cell_height = 2131493090;
			
			// aapt resource value: 0x7f0c00e3
			public const int input_sum_input_height = 2131493091;
			
			// aapt resource value: 0x7f0c00e5
			public const int input_sum_instructions_keyboard = 2131493093;
			
			// aapt resource value: 0x7f0c00e4
			public const int input_sum_instructions_text_size = 2131493092;
			
			// aapt resource value: 0x7f0c00e8
			public const int input_sum_text = 2131493096;
			
			// aapt resource value: 0x7f0c00e9
			public const int input_sum_text_large = 2131493097;
			
			// aapt resource value: 0x7f0c0104
			public const int input_text_custom_keyboard = 2131493124;
			
			// aapt resource value: 0x7f0c00df
			public const int invite_button_height = 2131493087;
			
			// aapt resource value: 0x7f0c00e0
			public const int invite_button_shift = 2131493088;
			
			// aapt resource value: 0x7f0c00e1
			public const int invite_button_shift_direct = 2131493089;
			
			// aapt resource value: 0x7f0c00ec
			public const int invite_friend_screen_promo_header_text = 2131493100;
			
			// aapt resource value: 0x7f0c0016
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131492886;
			
			// aapt resource value: 0x7f0c0017
			public const int item_touch_helper_swipe_escape_max_velocity = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int item_touch_helper_swipe_escape_velocity = 2131492888;
			
			// aapt resource value: 0x7f0c00d4
			public const int lp_date_picker_day = 2131493076;
			
			// aapt resource value: 0x7f0c00d8
			public const int lp_date_picker_height = 2131493080;
			
			// aapt resource value: 0x7f0c00d3
			public const int lp_date_picker_item_height = 2131493075;
			
			// aapt resource value: 0x7f0c00d6
			public const int lp_date_picker_month = 2131493078;
			
			// aapt resource value: 0x7f0c00d7
			public const int lp_date_picker_width = 2131493079;
			
			// aapt resource value: 0x7f0c00d5
			public const int lp_date_picker_year = 2131493077;
			
			// aapt resource value: 0x7f0c00db
			public const int main_screen_card_height = 2131493083;
			
			// aapt resource value: 0x7f0c00f8
			public const int main_screen_offset_for_hint = 2131493112;
			
			// aapt resource value: 0x7f0c00d9
			public const int main_screen_section_column_width = 2131493081;
			
			// aapt resource value: 0x7f0c00eb
			public const int main_screen_section_header_text = 2131493099;
			
			// aapt resource value: 0x7f0c00ea
			public const int main_screen_special_card_header_text = 2131493098;
			
			// aapt resource value: 0x7f0c00dc
			public const int main_screen_special_card_height = 2131493084;
			
			// aapt resource value: 0x7f0c00dd
			public const int main_screen_special_card_image_width = 2131493085;
			
			// aapt resource value: 0x7f0c00ba
			public const int material_horizontal_margin = 2131493050;
			
			// aapt resource value: 0x7f0c00b6
			public const int native_forms_item_height = 2131493046;
			
			// aapt resource value: 0x7f0c00ad
			public const int navigation_buttons_block_height = 2131493037;
			
			// aapt resource value: 0x7f0c00ac
			public const int navigation_buttons_block_height_wide = 2131493036;
			
			// aapt resource value: 0x7f0c00aa
			public const int navigation_drawer_width = 2131493034;
			
			// aapt resource value: 0x7f0c0074
			public const int notification_action_icon_size = 2131492980;
			
			// aapt resource value: 0x7f0c0075
			public const int notification_action_text_size = 2131492981;
			
			// aapt resource value: 0x7f0c0076
			public const int notification_big_circle_margin = 2131492982;
			
			// aapt resource value: 0x7f0c002f
			public const int notification_content_margin_start = 2131492911;
			
			// aapt resource value: 0x7f0c0077
			public const int notification_large_icon_height = 2131492983;
			
			// aapt resource value: 0x7f0c0078
			public const int notification_large_icon_width = 2131492984;
			
			// aapt resource value: 0x7f0c0030
			public const int notification_main_column_padding_top = 2131492912;
			
			// aapt resource value: 0x7f0c0031
			public const int notification_media_narrow_margin = 2131492913;
			
			// aapt resource value: 0x7f0c0079
			public const int notification_right_icon_size = 2131492985;
			
			// aapt resource value: 0x7f0c002d
			public const int notification_right_side_padding_top = 2131492909;
			
			// aapt resource value: 0x7f0c007a
			public const int notification_small_icon_background_padding = 2131492986;
			
			// aapt resource value: 0x7f0c007b
			public const int notification_small_icon_size_as_large = 2131492987;
			
			// aapt resource value: 0x7f0c007c
			public const int notification_subtext_size = 2131492988;
			
			// aapt resource value: 0x7f0c007d
			public const int notification_top_pad = 2131492989;
			
			// aapt resource value: 0x7f0c007e
			public const int notification_top_pad_large_text = 2131492990;
			
			// aapt resource value: 0x7f0c00d0
			public const int page_indicator_height = 2131493072;
			
			// aapt resource value: 0x7f0c0103
			public const int payment_edit_sum_margin_top = 2131493123;
			
			// aapt resource value: 0x7f0c00c6
			public const int payment_icon_padding = 2131493062;
			
			// aapt resource value: 0x7f0c00c4
			public const int payment_list_item_height = 2131493060;
			
			// aapt resource value: 0x7f0c00c5
			public const int payment_list_item_image_size = 2131493061;
			
			// aapt resource value: 0x7f0c00c8
			public const int profile_image_margin_top = 2131493064;
			
			// aapt resource value: 0x7f0c00e6
			public const int promo_code_qr_size = 2131493094;
			
			// aapt resource value: 0x7f0c00ee
			public const int promocode_base_size = 2131493102;
			
			// aapt resource value: 0x7f0c00ed
			public const int promocode_larger_size = 2131493101;
			
			// aapt resource value: 0x7f0c00f3
			public const int qr_code_bottom_padding = 2131493107;
			
			// aapt resource value: 0x7f0c00f0
			public const int qr_code_digital_content_padding = 2131493104;
			
			// aapt resource value: 0x7f0c00f1
			public const int qr_code_digital_size = 2131493105;
			
			// aapt resource value: 0x7f0c00fb
			public const int qr_code_loyalty_size = 2131493115;
			
			// aapt resource value: 0x7f0c00f2
			public const int qr_code_padding = 2131493106;
			
			// aapt resource value: 0x7f0c00f4
			public const int qr_code_size = 2131493108;
			
			// aapt resource value: 0x7f0c0110
			public const int radio_button_drawble_left_padding = 2131493136;
			
			// aapt resource value: 0x7f0c010f
			public const int radio_button_left_padding = 2131493135;
			
			// aapt resource value: 0x7f0c00ce
			public const int radius_page_indicator_main_screen_slideshow = 2131493070;
			
			// aapt resource value: 0x7f0c0112
			public const int sidebar_padding_top = 2131493138;
			
			// aapt resource value: 0x7f0c00d1
			public const int small_slide_image_margin = 2131493073;
			
			// aapt resource value: 0x7f0c0114
			public const int subsection_height = 2131493140;
			
			// aapt resource value: 0x7f0c0106
			public const int test_text_size = 2131493126;
			
			// aapt resource value: 0x7f0c00c9
			public const int trigger_title_height = 2131493065;
			
			// aapt resource value: 0x7f0c00ca
			public const int trigger_username_height = 2131493066;
			
			// aapt resource value: 0x7f0c0100
			public const int user_info_header_text_height = 2131493120;
			
			// aapt resource value: 0x7f0c0101
			public const int user_info_header_title_height = 2131493121;
			
			// aapt resource value: 0x7f0c00ff
			public const int user_info_image_border_width = 2131493119;
			
			// aapt resource value: 0x7f0c00fe
			public const int user_info_image_bottom_maring = 2131493118;
			
			// aapt resource value: 0x7f0c00fc
			public const int user_info_image_size = 2131493116;
			
			// aapt resource value: 0x7f0c0102
			public const int user_info_scrim_trigger = 2131493122;
			
			// aapt resource value: 0x7f0c00fd
			public const int user_info_title_bottom_margin = 2131493117;
			
			// aapt resource value: 0x7f0c00b5
			public const int vertical_padding_native_text_input = 2131493045;
			
			// aapt resource value: 0x7f0c00ae
			public const int zero_dp = 2131493038;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
	}
}
#pragma warning restore 1591
