#pragma warning disable 1591

namespace com.syvetor.partner.dalvovio {
	
	
	public partial class Resource {
		
		public class Color {
			
			// aapt resource value: 0x7f0900a2
			public const int AccentCardColor = 2131296418;
			
			// aapt resource value: 0x7f0900a3
			public const int AccentCardTextColor = 2131296419;
			
			// aapt resource value: 0x7f090093
			public const int AccentColor = 2131296403;
			
			// aapt resource value: 0x7f0900b6
			public const int AccentGradientDownColor = 2131296438;
			
			// aapt resource value: 0x7f0900b5
			public const int AccentGradientUpColor = 2131296437;
			
			// aapt resource value: 0x7f090095
			public const int AccentPressedColor = 2131296405;
			
			// aapt resource value: 0x7f090094
			public const int AccentTextColor = 2131296404;
			
			// aapt resource value: 0x7f090099
			public const int BackgroundColor = 2131296409;
			
			// aapt resource value: 0x7f09009a
			public const int BackgroundTextColor = 2131296410;
			
			// aapt resource value: 0x7f09007b
			public const int BaseDefaultTextColor = 2131296379;
			
			// aapt resource value: 0x7f09007f
			public const int BaseDividerTextColor = 2131296383;
			
			// aapt resource value: 0x7f09007e
			public const int BaseHintTextColor = 2131296382;
			
			// aapt resource value: 0x7f09007c
			public const int BaseSecondaryTextColor = 2131296380;
			
			// aapt resource value: 0x7f090080
			public const int BaseTintDarkPrimaryColor = 2131296384;
			
			// aapt resource value: 0x7f09007d
			public const int BlackTintDoCategory = 2131296381;
			
			// aapt resource value: 0x7f0900a0
			public const int CardColor = 2131296416;
			
			// aapt resource value: 0x7f0900a1
			public const int CardTextColor = 2131296417;
			
			// aapt resource value: 0x7f0900a8
			public const int CoinColor = 2131296424;
			
			// aapt resource value: 0x7f09009c
			public const int DefaultTextColor = 2131296412;
			
			// aapt resource value: 0x7f09009f
			public const int DividerTextColor = 2131296415;
			
			// aapt resource value: 0x7f090082
			public const int ErrorHighLightColor = 2131296386;
			
			// aapt resource value: 0x7f090083
			public const int ErrorText = 2131296387;
			
			// aapt resource value: 0x7f09009e
			public const int HintTextColor = 2131296414;
			
			// aapt resource value: 0x7f0900a6
			public const int InfoLabelColor = 2131296422;
			
			// aapt resource value: 0x7f0900a7
			public const int InfoLabelTextColor = 2131296423;
			
			// aapt resource value: 0x7f090092
			public const int IphoneNavigationBarActionsColor = 2131296402;
			
			// aapt resource value: 0x7f0900bc
			public const int MainBackgroundGradientDownColor = 2131296444;
			
			// aapt resource value: 0x7f0900bb
			public const int MainBackgroundGradientUpColor = 2131296443;
			
			// aapt resource value: 0x7f0900b0
			public const int MainScreenAllButtonColor = 2131296432;
			
			// aapt resource value: 0x7f0900b8
			public const int MainScreenAllButtonGradientDownColor = 2131296440;
			
			// aapt resource value: 0x7f0900b7
			public const int MainScreenAllButtonGradientUpColor = 2131296439;
			
			// aapt resource value: 0x7f0900b2
			public const int MainScreenAllButtonPressedColor = 2131296434;
			
			// aapt resource value: 0x7f0900b1
			public const int MainScreenAllButtonTextColor = 2131296433;
			
			// aapt resource value: 0x7f0900ad
			public const int MainScreenDelimitersColor = 2131296429;
			
			// aapt resource value: 0x7f0900ae
			public const int MainScreenSecondaryDelimitersColor = 2131296430;
			
			// aapt resource value: 0x7f0900af
			public const int MainScreenSecondaryDelimitersTextColor = 2131296431;
			
			// aapt resource value: 0x7f090096
			public const int MessageboxAccentTextColor = 2131296406;
			
			// aapt resource value: 0x7f090097
			public const int MessageboxAccentTextDisabledColor = 2131296407;
			
			// aapt resource value: 0x7f090098
			public const int MessageboxAccentTextPressedColor = 2131296408;
			
			// aapt resource value: 0x7f0900ab
			public const int NavigationDrawerAccentColor = 2131296427;
			
			// aapt resource value: 0x7f0900a9
			public const int NavigationDrawerColor = 2131296425;
			
			// aapt resource value: 0x7f0900ac
			public const int NavigationDrawerCopyrightTextColor = 2131296428;
			
			// aapt resource value: 0x7f0900aa
			public const int NavigationDrawerTextColor = 2131296426;
			
			// aapt resource value: 0x7f0900a4
			public const int PriceLabelColor = 2131296420;
			
			// aapt resource value: 0x7f0900a5
			public const int PriceLabelTextColor = 2131296421;
			
			// aapt resource value: 0x7f09008f
			public const int PrimaryColor = 2131296399;
			
			// aapt resource value: 0x7f0900b4
			public const int PrimaryGradientDownColor = 2131296436;
			
			// aapt resource value: 0x7f0900b3
			public const int PrimaryGradientUpColor = 2131296435;
			
			// aapt resource value: 0x7f090091
			public const int PrimaryPressedColor = 2131296401;
			
			// aapt resource value: 0x7f090090
			public const int PrimaryTextColor = 2131296400;
			
			// aapt resource value: 0x7f09009b
			public const int SecondaryBackgroundColor = 2131296411;
			
			// aapt resource value: 0x7f0900ba
			public const int SecondaryBackgroundGradientDownColor = 2131296442;
			
			// aapt resource value: 0x7f0900b9
			public const int SecondaryBackgroundGradientUpColor = 2131296441;
			
			// aapt resource value: 0x7f09009d
			public const int SecondaryTextColor = 2131296413;
			
			// aapt resource value: 0x7f090081
			public const int WhiteOnDarkTextColor = 2131296385;
			
			// aapt resource value: 0x7f0900bd
			public const int abc_background_cache_hint_selector_material_dark = 2131296445;
			
			// aapt resource value: 0x7f0900be
			public const int abc_background_cache_hint_selector_material_light = 2131296446;
			
			// aapt resource value: 0x7f0900bf
			public const int abc_btn_colored_borderless_text_material = 2131296447;
			
			// aapt resource value: 0x7f0900c0
			public const int abc_btn_colored_text_material = 2131296448;
			
			// aapt resource value: 0x7f0900c1
			public const int abc_color_highlight_material = 2131296449;
			
			// aapt resource value: 0x7f0900c2
			public const int abc_hint_foreground_material_dark = 2131296450;
			
			// aapt resource value: 0x7f0900c3
			public const int abc_hint_foreground_material_light = 2131296451;
			
			// aapt resource value: 0x7f09002a
			public const int abc_input_method_navigation_guard = 2131296298;
			
			// aapt resource value: 0x7f0900c4
			public const int abc_primary_text_disable_only_material_dark = 2131296452;
			
			// aapt resource value: 0x7f0900c5
			public const int abc_primary_text_disable_only_material_light = 2131296453;
			
			// aapt resource value: 0x7f0900c6
			public const int abc_primary_text_material_dark = 2131296454;
			
			// aapt resource value: 0x7f0900c7
			public const int abc_primary_text_material_light = 2131296455;
			
			// aapt resource value: 0x7f0900c8
			public const int abc_search_url_text = 2131296456;
			
			// aapt resource value: 0x7f09002b
			public const int abc_search_url_text_normal = 2131296299;
			
			// aapt resource value: 0x7f09002c
			public const int abc_search_url_text_pressed = 2131296300;
			
			// aapt resource value: 0x7f09002d
			public const int abc_search_url_text_selected = 2131296301;
			
			// aapt resource value: 0x7f0900c9
			public const int abc_secondary_text_material_dark = 2131296457;
			
			// aapt resource value: 0x7f0900ca
			public const int abc_secondary_text_material_light = 2131296458;
			
			// aapt resource value: 0x7f0900cb
			public const int abc_tint_btn_checkable = 2131296459;
			
			// aapt resource value: 0x7f0900cc
			public const int abc_tint_default = 2131296460;
			
			// aapt resource value: 0x7f0900cd
			public const int abc_tint_edittext = 2131296461;
			
			// aapt resource value: 0x7f0900ce
			public const int abc_tint_seek_thumb = 2131296462;
			
			// aapt resource value: 0x7f0900cf
			public const int abc_tint_spinner = 2131296463;
			
			// aapt resource value: 0x7f0900d0
			public const int abc_tint_switch_track = 2131296464;
			
			// aapt resource value: 0x7f09002e
			public const int accent_material_dark = 2131296302;
			
			// aapt resource value: 0x7f09002f
			public const int accent_material_light = 2131296303;
			
			// aapt resource value: 0x7f090030
			public const int background_floating_material_dark = 2131296304;
			
			// aapt resource value: 0x7f090031
			public const int background_floating_material_light = 2131296305;
			
			// aapt resource value: 0x7f090032
			public const int background_material_dark = 2131296306;
			
			// aapt resource value: 0x7f090033
			public const int background_material_light = 2131296307;
			
			// aapt resource value: 0x7f09008e
			public const int bank_card_selector_background = 2131296398;
			
			// aapt resource value: 0x7f090034
			public const int bright_foreground_disabled_material_dark = 2131296308;
			
			// aapt resource value: 0x7f090035
			public const int bright_foreground_disabled_material_light = 2131296309;
			
			// aapt resource value: 0x7f090036
			public const int bright_foreground_inverse_material_dark = 2131296310;
			
			// aapt resource value: 0x7f090037
			public const int bright_foreground_inverse_material_light = 2131296311;
			
			// aapt resource value: 0x7f090038
			public const int bright_foreground_material_dark = 2131296312;
			
			// aapt resource value: 0x7f090039
			public const int bright_foreground_material_light = 2131296313;
			
			// aapt resource value: 0x7f09003a
			public const int button_material_dark = 2131296314;
			
			// aapt resource value: 0x7f09003b
			public const int button_material_light = 2131296315;
			
			// aapt resource value: 0x7f090026
			public const int cardview_dark_background = 2131296294;
			
			// aapt resource value: 0x7f090027
			public const int cardview_light_background = 2131296295;
			
			// aapt resource value: 0x7f090028
			public const int cardview_shadow_end_color = 2131296296;
			
			// aapt resource value: 0x7f090029
			public const int cardview_shadow_start_color = 2131296297;
			
			// aapt resource value: 0x7f09008b
			public const int circle_do_hint_color = 2131296395;
			
			// aapt resource value: 0x7f090019
			public const int com_facebook_blue = 2131296281;
			
			// aapt resource value: 0x7f09001a
			public const int com_facebook_button_background_color = 2131296282;
			
			// aapt resource value: 0x7f09001b
			public const int com_facebook_button_background_color_disabled = 2131296283;
			
			// aapt resource value: 0x7f09001c
			public const int com_facebook_button_background_color_focused = 2131296284;
			
			// aapt resource value: 0x7f09001d
			public const int com_facebook_button_background_color_focused_disabled = 2131296285;
			
			// aapt resource value: 0x7f09001e
			public const int com_facebook_button_background_color_pressed = 2131296286;
			
			// aapt resource value: 0x7f09001f
			public const int com_facebook_button_background_color_selected = 2131296287;
			
			// aapt resource value: 0x7f090020
			public const int com_facebook_button_border_color_focused = 2131296288;
			
			// aapt resource value: 0x7f090016
			public const int com_facebook_button_login_background_color = 2131296278;
			
			// aapt resource value: 0x7f090017
			public const int com_facebook_button_login_silver_background_color = 2131296279;
			
			// aapt resource value: 0x7f090018
			public const int com_facebook_button_login_silver_background_color_pressed = 2131296280;
			
			// aapt resource value: 0x7f090013
			public const int com_facebook_button_send_background_color = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int com_facebook_button_send_background_color_pressed = 2131296276;
			
			// aapt resource value: 0x7f0900d1
			public const int com_facebook_button_text_color = 2131296465;
			
			// aapt resource value: 0x7f090021
			public const int com_facebook_device_auth_text = 2131296289;
			
			// aapt resource value: 0x7f090022
			public const int com_facebook_likeboxcountview_border_color = 2131296290;
			
			// aapt resource value: 0x7f090023
			public const int com_facebook_likeboxcountview_text_color = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int com_facebook_likeview_text_color = 2131296292;
			
			// aapt resource value: 0x7f090015
			public const int com_facebook_messenger_blue = 2131296277;
			
			// aapt resource value: 0x7f0900d2
			public const int com_facebook_send_button_text_color = 2131296466;
			
			// aapt resource value: 0x7f090025
			public const int com_smart_login_code = 2131296293;
			
			// aapt resource value: 0x7f0900d3
			public const int common_google_signin_btn_text_dark = 2131296467;
			
			// aapt resource value: 0x7f09000b
			public const int common_google_signin_btn_text_dark_default = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int common_google_signin_btn_text_dark_disabled = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int common_google_signin_btn_text_dark_focused = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int common_google_signin_btn_text_dark_pressed = 2131296270;
			
			// aapt resource value: 0x7f0900d4
			public const int common_google_signin_btn_text_light = 2131296468;
			
			// aapt resource value: 0x7f09000f
			public const int common_google_signin_btn_text_light_default = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int common_google_signin_btn_text_light_disabled = 2131296272;
			
			// aapt resource value: 0x7f090011
			public const int common_google_signin_btn_text_light_focused = 2131296273;
			
			// aapt resource value: 0x7f090012
			public const int common_google_signin_btn_text_light_pressed = 2131296274;
			
			// aapt resource value: 0x7f0900d5
			public const int common_google_signin_btn_tint = 2131296469;
			
			// aapt resource value: 0x7f09008d
			public const int default_color = 2131296397;
			
			// aapt resource value: 0x7f0900d6
			public const int delivery_bar_text_color = 2131296470;
			
			// aapt resource value: 0x7f090066
			public const int design_bottom_navigation_shadow_color = 2131296358;
			
			// aapt resource value: 0x7f0900d7
			public const int design_error = 2131296471;
			
			// aapt resource value: 0x7f090067
			public const int design_fab_shadow_end_color = 2131296359;
			
			// aapt resource value: 0x7f090068
			public const int design_fab_shadow_mid_color = 2131296360;
			
			// aapt resource value: 0x7f090069
			public const int design_fab_shadow_start_color = 2131296361;
			
			// aapt resource value: 0x7f09006a
			public const int design_fab_stroke_end_inner_color = 2131296362;
			
			// aapt resource value: 0x7f09006b
			public const int design_fab_stroke_end_outer_color = 2131296363;
			
			// aapt resource value: 0x7f09006c
			public const int design_fab_stroke_top_inner_color = 2131296364;
			
			// aapt resource value: 0x7f09006d
			public const int design_fab_stroke_top_outer_color = 2131296365;
			
			// aapt resource value: 0x7f09006e
			public const int design_snackbar_background_color = 2131296366;
			
			// aapt resource value: 0x7f0900d8
			public const int design_tint_password_toggle = 2131296472;
			
			// aapt resource value: 0x7f09003c
			public const int dim_foreground_disabled_material_dark = 2131296316;
			
			// aapt resource value: 0x7f09003d
			public const int dim_foreground_disabled_material_light = 2131296317;
			
			// aapt resource value: 0x7f09003e
			public const int dim_foreground_material_dark = 2131296318;
			
			// aapt resource value: 0x7f09003f
			public const int dim_foreground_material_light = 2131296319;
			
			// aapt resource value: 0x7f0900d9
			public const int edit_text_tintable = 2131296473;
			
			// aapt resource value: 0x7f0900da
			public const int edit_text_tintable_messagebox = 2131296474;
			
			// aapt resource value: 0x7f090040
			public const int error_color_material = 2131296320;
			
			// aapt resource value: 0x7f090041
			public const int foreground_material_dark = 2131296321;
			
			// aapt resource value: 0x7f090042
			public const int foreground_material_light = 2131296322;
			
			// aapt resource value: 0x7f090043
			public const int highlighted_text_material_dark = 2131296323;
			
			// aapt resource value: 0x7f090044
			public const int highlighted_text_material_light = 2131296324;
			
			// aapt resource value: 0x7f090071
			public const int hockeyapp_background_header = 2131296369;
			
			// aapt resource value: 0x7f090072
			public const int hockeyapp_background_light = 2131296370;
			
			// aapt resource value: 0x7f090073
			public const int hockeyapp_background_white = 2131296371;
			
			// aapt resource value: 0x7f090074
			public const int hockeyapp_button_background = 2131296372;
			
			// aapt resource value: 0x7f090075
			public const int hockeyapp_button_background_pressed = 2131296373;
			
			// aapt resource value: 0x7f090076
			public const int hockeyapp_button_background_selected = 2131296374;
			
			// aapt resource value: 0x7f090077
			public const int hockeyapp_text_black = 2131296375;
			
			// aapt resource value: 0x7f090078
			public const int hockeyapp_text_light = 2131296376;
			
			// aapt resource value: 0x7f090079
			public const int hockeyapp_text_normal = 2131296377;
			
			// aapt resource value: 0x7f09007a
			public const int hockeyapp_text_white = 2131296378;
			
			// aapt resource value: 0x7f090084
			public const int loading_screen_progressbar_background = 2131296388;
			
			// aapt resource value: 0x7f090045
			public const int material_blue_grey_800 = 2131296325;
			
			// aapt resource value: 0x7f090046
			public const int material_blue_grey_900 = 2131296326;
			
			// aapt resource value: 0x7f090047
			public const int material_blue_grey_950 = 2131296327;
			
			// aapt resource value: 0x7f090048
			public const int material_deep_teal_200 = 2131296328;
			
			// aapt resource value: 0x7f090049
			public const int material_deep_teal_500 = 2131296329;
			
			// aapt resource value: 0x7f09004a
			public const int material_grey_100 = 2131296330;
			
			// aapt resource value: 0x7f09004b
			public const int material_grey_300 = 2131296331;
			
			// aapt resource value: 0x7f09004c
			public const int material_grey_50 = 2131296332;
			
			// aapt resource value: 0x7f09004d
			public const int material_grey_600 = 2131296333;
			
			// aapt resource value: 0x7f09004e
			public const int material_grey_800 = 2131296334;
			
			// aapt resource value: 0x7f09004f
			public const int material_grey_850 = 2131296335;
			
			// aapt resource value: 0x7f090050
			public const int material_grey_900 = 2131296336;
			
			// aapt resource value: 0x7f0900db
			public const int messagebox_button_color = 2131296475;
			
			// aapt resource value: 0x7f0900dc
			public const int messagebox_button_color_accent = 2131296476;
			
			// aapt resource value: 0x7f09006f
			public const int notification_action_color_filter = 2131296367;
			
			// aapt resource value: 0x7f090070
			public const int notification_icon_bg_color = 2131296368;
			
			// aapt resource value: 0x7f090065
			public const int notification_material_background_media_default_color = 2131296357;
			
			// aapt resource value: 0x7f09008c
			public const int pressed_color = 2131296396;
			
			// aapt resource value: 0x7f090051
			public const int primary_dark_material_dark = 2131296337;
			
			// aapt resource value: 0x7f090052
			public const int primary_dark_material_light = 2131296338;
			
			// aapt resource value: 0x7f090053
			public const int primary_material_dark = 2131296339;
			
			// aapt resource value: 0x7f090054
			public const int primary_material_light = 2131296340;
			
			// aapt resource value: 0x7f090055
			public const int primary_text_default_material_dark = 2131296341;
			
			// aapt resource value: 0x7f090056
			public const int primary_text_default_material_light = 2131296342;
			
			// aapt resource value: 0x7f090057
			public const int primary_text_disabled_material_dark = 2131296343;
			
			// aapt resource value: 0x7f090058
			public const int primary_text_disabled_material_light = 2131296344;
			
			// aapt resource value: 0x7f090059
			public const int ripple_material_dark = 2131296345;
			
			// aapt resource value: 0x7f09005a
			public const int ripple_material_light = 2131296346;
			
			// aapt resource value: 0x7f09005b
			public const int secondary_text_default_material_dark = 2131296347;
			
			// aapt resource value: 0x7f09005c
			public const int secondary_text_default_material_light = 2131296348;
			
			// aapt resource value: 0x7f09005d
			public const int secondary_text_disabled_material_dark = 2131296349;
			
			// aapt resource value: 0x7f09005e
			public const int secondary_text_disabled_material_light = 2131296350;
			
			// aapt resource value: 0x7f09008a
			public const int sum_input_line_color = 2131296394;
			
			// aapt resource value: 0x7f090086
			public const int swipe_to_refresh_1 = 2131296390;
			
			// aapt resource value: 0x7f090087
			public const int swipe_to_refresh_2 = 2131296391;
			
			// aapt resource value: 0x7f090088
			public const int swipe_to_refresh_3 = 2131296392;
			
			// aapt resource value: 0x7f090089
			public const int swipe_to_refresh_4 = 2131296393;
			
			// aapt resource value: 0x7f09005f
			public const int switch_thumb_disabled_material_dark = 2131296351;
			
			// aapt resource value: 0x7f090060
			public const int switch_thumb_disabled_material_light = 2131296352;
			
			// aapt resource value: 0x7f0900dd
			public const int switch_thumb_material_dark = 2131296477;
			
			// aapt resource value: 0x7f0900de
			public const int switch_thumb_material_light = 2131296478;
			
			// aapt resource value: 0x7f090061
			public const int switch_thumb_normal_material_dark = 2131296353;
			
			// aapt resource value: 0x7f090062
			public const int switch_thumb_normal_material_light = 2131296354;
			
			// aapt resource value: 0x7f0900df
			public const int text_color_for_button = 2131296479;
			
			// aapt resource value: 0x7f090063
			public const int tooltip_background_dark = 2131296355;
			
			// aapt resource value: 0x7f090064
			public const int tooltip_background_light = 2131296356;
			
			// aapt resource value: 0x7f090085
			public const int transparent_white_color = 2131296389;
			
			// aapt resource value: 0x7f090000
			public const int wallet_bright_foreground_disabled_holo_light = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int wallet_bright_foreground_holo_dark = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int wallet_bright_foreground_holo_light = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int wallet_dim_foreground_disabled_holo_dark = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int wallet_dim_foreground_holo_dark = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int wallet_highlighted_text_holo_dark = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int wallet_highlighted_text_holo_light = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int wallet_hint_foreground_holo_dark = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int wallet_hint_foreground_holo_light = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int wallet_holo_blue_light = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int wallet_link_text_light = 2131296266;
			
			// aapt resource value: 0x7f0900e0
			public const int wallet_primary_text_holo_light = 2131296480;
			
			// aapt resource value: 0x7f0900e1
			public const int wallet_secondary_text_holo_dark = 2131296481;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}
		
		public class Dimension {
			
			// aapt resource value: 0x7f0c0026
			public const int abc_action_bar_content_inset_material = 2131492902;
			
			// aapt resource value: 0x7f0c0027
			public const int abc_action_bar_content_inset_with_nav = 2131492903;
			
			// aapt resource value: 0x7f0c001b
			public const int abc_action_bar_default_height_material = 2131492891;
			
			// aapt resource value: 0x7f0c0028
			public const int abc_action_bar_default_padding_end_material = 2131492904;
			
			// aapt resource value: 0x7f0c0029
			public const int abc_action_bar_default_padding_start_material = 2131492905;
			
			// aapt resource value: 0x7f0c002b
			public const int abc_action_bar_elevation_material = 2131492907;
			
			// aapt resource value: 0x7f0c002c
			public const int abc_action_bar_icon_vertical_padding_material = 2131492908;
			
			// aapt resource value: 0x7f0c002d
			public const int abc_action_bar_overflow_padding_end_material = 2131492909;
			
			// aapt resource value: 0x7f0c002e
			public const int abc_action_bar_overflow_padding_start_material = 2131492910;
			
			// aapt resource value: 0x7f0c001c
			public const int abc_action_bar_progress_bar_size = 2131492892;
			
			// aapt resource value: 0x7f0c002f
			public const int abc_action_bar_stacked_max_height = 2131492911;
			
			// aapt resource value: 0x7f0c0030
			public const int abc_action_bar_stacked_tab_max_width = 2131492912;
			
			// aapt resource value: 0x7f0c0031
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131492913;
			
			// aapt resource value: 0x7f0c0032
			public const int abc_action_bar_subtitle_top_margin_material = 2131492914;
			
			// aapt resource value: 0x7f0c0033
			public const int abc_action_button_min_height_material = 2131492915;
			
			// aapt resource value: 0x7f0c0034
			public const int abc_action_button_min_width_material = 2131492916;
			
			// aapt resource value: 0x7f0c0035
			public const int abc_action_button_min_width_overflow_material = 2131492917;
			
			// aapt resource value: 0x7f0c001a
			public const int abc_alert_dialog_button_bar_height = 2131492890;
			
			// aapt resource value: 0x7f0c0036
			public const int abc_button_inset_horizontal_material = 2131492918;
			
			// aapt resource value: 0x7f0c0037
			public const int abc_button_inset_vertical_material = 2131492919;
			
			// aapt resource value: 0x7f0c0038
			public const int abc_button_padding_horizontal_material = 2131492920;
			
			// aapt resource value: 0x7f0c0039
			public const int abc_button_padding_vertical_material = 2131492921;
			
			// aapt resource value: 0x7f0c003a
			public const int abc_cascading_menus_min_smallest_width = 2131492922;
			
			// aapt resource value: 0x7f0c001f
			public const int abc_config_prefDialogWidth = 2131492895;
			
			// aapt resource value: 0x7f0c003b
			public const int abc_control_corner_material = 2131492923;
			
			// aapt resource value: 0x7f0c003c
			public const int abc_control_inset_material = 2131492924;
			
			// aapt resource value: 0x7f0c003d
			public const int abc_control_padding_material = 2131492925;
			
			// aapt resource value: 0x7f0c0020
			public const int abc_dialog_fixed_height_major = 2131492896;
			
			// aapt resource value: 0x7f0c0021
			public const int abc_dialog_fixed_height_minor = 2131492897;
			
			// aapt resource value: 0x7f0c0022
			public const int abc_dialog_fixed_width_major = 2131492898;
			
			// aapt resource value: 0x7f0c0023
			public const int abc_dialog_fixed_width_minor = 2131492899;
			
			// aapt resource value: 0x7f0c003e
			public const int abc_dialog_list_padding_bottom_no_buttons = 2131492926;
			
			// aapt resource value: 0x7f0c003f
			public const int abc_dialog_list_padding_top_no_title = 2131492927;
			
			// aapt resource value: 0x7f0c0024
			public const int abc_dialog_min_width_major = 2131492900;
			
			// aapt resource value: 0x7f0c0025
			public const int abc_dialog_min_width_minor = 2131492901;
			
			// aapt resource value: 0x7f0c0040
			public const int abc_dialog_padding_material = 2131492928;
			
			// aapt resource value: 0x7f0c0041
			public const int abc_dialog_padding_top_material = 2131492929;
			
			// aapt resource value: 0x7f0c0042
			public const int abc_dialog_title_divider_material = 2131492930;
			
			// aapt resource value: 0x7f0c0043
			public const int abc_disabled_alpha_material_dark = 2131492931;
			
			// aapt resource value: 0x7f0c0044
			public const int abc_disabled_alpha_material_light = 2131492932;
			
			// aapt resource value: 0x7f0c0045
			public const int abc_dropdownitem_icon_width = 2131492933;
			
			// aapt resource value: 0x7f0c0046
			public const int abc_dropdownitem_text_padding_left = 2131492934;
			
			// aapt resource value: 0x7f0c0047
			public const int abc_dropdownitem_text_padding_right = 2131492935;
			
			// aapt resource value: 0x7f0c0048
			public const int abc_edit_text_inset_bottom_material = 2131492936;
			
			// aapt resource value: 0x7f0c0049
			public const int abc_edit_text_inset_horizontal_material = 2131492937;
			
			// aapt resource value: 0x7f0c004a
			public const int abc_edit_text_inset_top_material = 2131492938;
			
			// aapt resource value: 0x7f0c004b
			public const int abc_floating_window_z = 2131492939;
			
			// aapt resource value: 0x7f0c004c
			public const int abc_list_item_padding_horizontal_material = 2131492940;
			
			// aapt resource value: 0x7f0c004d
			public const int abc_panel_menu_list_width = 2131492941;
			
			// aapt resource value: 0x7f0c004e
			public const int abc_progress_bar_height_material = 2131492942;
			
			// aapt resource value: 0x7f0c004f
			public const int abc_search_view_preferred_height = 2131492943;
			
			// aapt resource value: 0x7f0c0050
			public const int abc_search_view_preferred_width = 2131492944;
			
			// aapt resource value: 0x7f0c0051
			public const int abc_seekbar_track_background_height_material = 2131492945;
			
			// aapt resource value: 0x7f0c0052
			public const int abc_seekbar_track_progress_height_material = 2131492946;
			
			// aapt resource value: 0x7f0c0053
			public const int abc_select_dialog_padding_start_material = 2131492947;
			
			// aapt resource value: 0x7f0c002a
			public const int abc_switch_padding = 2131492906;
			
			// aapt resource value: 0x7f0c0054
			public const int abc_text_size_body_1_material = 2131492948;
			
			// aapt resource value: 0x7f0c0055
			public const int abc_text_size_body_2_material = 2131492949;
			
			// aapt resource value: 0x7f0c0056
			public const int abc_text_size_button_material = 2131492950;
			
			// aapt resource value: 0x7f0c0057
			public const int abc_text_size_caption_material = 2131492951;
			
			// aapt resource value: 0x7f0c0058
			public const int abc_text_size_display_1_material = 2131492952;
			
			// aapt resource value: 0x7f0c0059
			public const int abc_text_size_display_2_material = 2131492953;
			
			// aapt resource value: 0x7f0c005a
			public const int abc_text_size_display_3_material = 2131492954;
			
			// aapt resource value: 0x7f0c005b
			public const int abc_text_size_display_4_material = 2131492955;
			
			// aapt resource value: 0x7f0c005c
			public const int abc_text_size_headline_material = 2131492956;
			
			// aapt resource value: 0x7f0c005d
			public const int abc_text_size_large_material = 2131492957;
			
			// aapt resource value: 0x7f0c005e
			public const int abc_text_size_medium_material = 2131492958;
			
			// aapt resource value: 0x7f0c005f
			public const int abc_text_size_menu_header_material = 2131492959;
			
			// aapt resource value: 0x7f0c0060
			public const int abc_text_size_menu_material = 2131492960;
			
			// aapt resource value: 0x7f0c0061
			public const int abc_text_size_small_material = 2131492961;
			
			// aapt resource value: 0x7f0c0062
			public const int abc_text_size_subhead_material = 2131492962;
			
			// aapt resource value: 0x7f0c001d
			public const int abc_text_size_subtitle_material_toolbar = 2131492893;
			
			// aapt resource value: 0x7f0c0063
			public const int abc_text_size_title_material = 2131492963;
			
			// aapt resource value: 0x7f0c001e
			public const int abc_text_size_title_material_toolbar = 2131492894;
			
			// aapt resource value: 0x7f0c0123
			public const int alert_dialog_corner_radius = 2131493155;
			
			// aapt resource value: 0x7f0c0118
			public const int app_action_bar_height = 2131493144;
			
			// aapt resource value: 0x7f0c00ba
			public const int app_bar_height = 2131493050;
			
			// aapt resource value: 0x7f0c00cc
			public const int arrow_down_margin_top = 2131493068;
			
			// aapt resource value: 0x7f0c00cd
			public const int arrow_size = 2131493069;
			
			// aapt resource value: 0x7f0c00d1
			public const int auth_horizontal_margin = 2131493073;
			
			// aapt resource value: 0x7f0c0110
			public const int auth_text_padding_left = 2131493136;
			
			// aapt resource value: 0x7f0c00f0
			public const int bage_bottom_padding = 2131493104;
			
			// aapt resource value: 0x7f0c00bc
			public const int bank_card_height = 2131493052;
			
			// aapt resource value: 0x7f0c00bd
			public const int bank_card_width = 2131493053;
			
			// aapt resource value: 0x7f0c00af
			public const int base_margin_eight = 2131493039;
			
			// aapt resource value: 0x7f0c00b3
			public const int base_margin_forty_eight = 2131493043;
			
			// aapt resource value: 0x7f0c00b2
			public const int base_margin_fourteen = 2131493042;
			
			// aapt resource value: 0x7f0c00b0
			public const int base_margin_sixteen = 2131493040;
			
			// aapt resource value: 0x7f0c00b1
			public const int base_margin_twenty_four = 2131493041;
			
			// aapt resource value: 0x7f0c00b9
			public const int bill_right_padding = 2131493049;
			
			// aapt resource value: 0x7f0c00f7
			public const int body1_text_size = 2131493111;
			
			// aapt resource value: 0x7f0c00f8
			public const int body2_text_size = 2131493112;
			
			// aapt resource value: 0x7f0c011d
			public const int border_thin = 2131493149;
			
			// aapt resource value: 0x7f0c00c2
			public const int bottom_button_container_height = 2131493058;
			
			// aapt resource value: 0x7f0c00be
			public const int bottom_button_height = 2131493054;
			
			// aapt resource value: 0x7f0c00c3
			public const int bottom_button_with_gradient = 2131493059;
			
			// aapt resource value: 0x7f0c00b5
			public const int bottom_control_button_elevation = 2131493045;
			
			// aapt resource value: 0x7f0c0121
			public const int bottom_section_padding = 2131493153;
			
			// aapt resource value: 0x7f0c0101
			public const int card_activity_overlap_heght = 2131493121;
			
			// aapt resource value: 0x7f0c00fb
			public const int card_validation_header_text = 2131493115;
			
			// aapt resource value: 0x7f0c0114
			public const int card_view_content_padding_bottom = 2131493140;
			
			// aapt resource value: 0x7f0c0115
			public const int card_view_content_padding_left = 2131493141;
			
			// aapt resource value: 0x7f0c0116
			public const int card_view_content_padding_right = 2131493142;
			
			// aapt resource value: 0x7f0c0117
			public const int card_view_content_padding_top = 2131493143;
			
			// aapt resource value: 0x7f0c0111
			public const int card_view_corner_radius = 2131493137;
			
			// aapt resource value: 0x7f0c0112
			public const int card_view_customize_corner_radius = 2131493138;
			
			// aapt resource value: 0x7f0c0113
			public const int card_view_elevation = 2131493139;
			
			// aapt resource value: 0x7f0c0017
			public const int cardview_compat_inset_shadow = 2131492887;
			
			// aapt resource value: 0x7f0c0018
			public const int cardview_default_elevation = 2131492888;
			
			// aapt resource value: 0x7f0c0019
			public const int cardview_default_radius = 2131492889;
			
			// aapt resource value: 0x7f0c0004
			public const int com_facebook_auth_dialog_corner_radius = 2131492868;
			
			// aapt resource value: 0x7f0c0005
			public const int com_facebook_auth_dialog_corner_radius_oversized = 2131492869;
			
			// aapt resource value: 0x7f0c0006
			public const int com_facebook_button_corner_radius = 2131492870;
			
			// aapt resource value: 0x7f0c0000
			public const int com_facebook_button_login_corner_radius = 2131492864;
			
			// aapt resource value: 0x7f0c0007
			public const int com_facebook_likeboxcountview_border_radius = 2131492871;
			
			// aapt resource value: 0x7f0c0008
			public const int com_facebook_likeboxcountview_border_width = 2131492872;
			
			// aapt resource value: 0x7f0c0009
			public const int com_facebook_likeboxcountview_caret_height = 2131492873;
			
			// aapt resource value: 0x7f0c000a
			public const int com_facebook_likeboxcountview_caret_width = 2131492874;
			
			// aapt resource value: 0x7f0c000b
			public const int com_facebook_likeboxcountview_text_padding = 2131492875;
			
			// aapt resource value: 0x7f0c000c
			public const int com_facebook_likeboxcountview_text_size = 2131492876;
			
			// aapt resource value: 0x7f0c000d
			public const int com_facebook_likeview_edge_padding = 2131492877;
			
			// aapt resource value: 0x7f0c000e
			public const int com_facebook_likeview_internal_padding = 2131492878;
			
			// aapt resource value: 0x7f0c000f
			public const int com_facebook_likeview_text_size = 2131492879;
			
			// aapt resource value: 0x7f0c0001
			public const int com_facebook_profilepictureview_preset_size_large = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int com_facebook_profilepictureview_preset_size_normal = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int com_facebook_profilepictureview_preset_size_small = 2131492867;
			
			// aapt resource value: 0x7f0c009f
			public const int compat_button_inset_horizontal_material = 2131493023;
			
			// aapt resource value: 0x7f0c00a0
			public const int compat_button_inset_vertical_material = 2131493024;
			
			// aapt resource value: 0x7f0c00a1
			public const int compat_button_padding_horizontal_material = 2131493025;
			
			// aapt resource value: 0x7f0c00a2
			public const int compat_button_padding_vertical_material = 2131493026;
			
			// aapt resource value: 0x7f0c00a3
			public const int compat_control_corner_material = 2131493027;
			
			// aapt resource value: 0x7f0c011f
			public const int custom_section_bottom_padding = 2131493151;
			
			// aapt resource value: 0x7f0c0120
			public const int custom_shadow_padding = 2131493152;
			
			// aapt resource value: 0x7f0c00c6
			public const int default_card_text_height = 2131493062;
			
			// aapt resource value: 0x7f0c0016
			public const int default_gap = 2131492886;
			
			// aapt resource value: 0x7f0c00d9
			public const int default_radius_circle = 2131493081;
			
			// aapt resource value: 0x7f0c007d
			public const int design_appbar_elevation = 2131492989;
			
			// aapt resource value: 0x7f0c007e
			public const int design_bottom_navigation_active_item_max_width = 2131492990;
			
			// aapt resource value: 0x7f0c007f
			public const int design_bottom_navigation_active_text_size = 2131492991;
			
			// aapt resource value: 0x7f0c0080
			public const int design_bottom_navigation_elevation = 2131492992;
			
			// aapt resource value: 0x7f0c0081
			public const int design_bottom_navigation_height = 2131492993;
			
			// aapt resource value: 0x7f0c0082
			public const int design_bottom_navigation_item_max_width = 2131492994;
			
			// aapt resource value: 0x7f0c0083
			public const int design_bottom_navigation_item_min_width = 2131492995;
			
			// aapt resource value: 0x7f0c0084
			public const int design_bottom_navigation_margin = 2131492996;
			
			// aapt resource value: 0x7f0c0085
			public const int design_bottom_navigation_shadow_height = 2131492997;
			
			// aapt resource value: 0x7f0c0086
			public const int design_bottom_navigation_text_size = 2131492998;
			
			// aapt resource value: 0x7f0c0087
			public const int design_bottom_sheet_modal_elevation = 2131492999;
			
			// aapt resource value: 0x7f0c0088
			public const int design_bottom_sheet_peek_height_min = 2131493000;
			
			// aapt resource value: 0x7f0c0089
			public const int design_fab_border_width = 2131493001;
			
			// aapt resource value: 0x7f0c008a
			public const int design_fab_elevation = 2131493002;
			
			// aapt resource value: 0x7f0c008b
			public const int design_fab_image_size = 2131493003;
			
			// aapt resource value: 0x7f0c008c
			public const int design_fab_size_mini = 2131493004;
			
			// aapt resource value: 0x7f0c008d
			public const int design_fab_size_normal = 2131493005;
			
			// aapt resource value: 0x7f0c008e
			public const int design_fab_translation_z_pressed = 2131493006;
			
			// aapt resource value: 0x7f0c008f
			public const int design_navigation_elevation = 2131493007;
			
			// aapt resource value: 0x7f0c0090
			public const int design_navigation_icon_padding = 2131493008;
			
			// aapt resource value: 0x7f0c0091
			public const int design_navigation_icon_size = 2131493009;
			
			// aapt resource value: 0x7f0c0075
			public const int design_navigation_max_width = 2131492981;
			
			// aapt resource value: 0x7f0c0092
			public const int design_navigation_padding_bottom = 2131493010;
			
			// aapt resource value: 0x7f0c0093
			public const int design_navigation_separator_vertical_padding = 2131493011;
			
			// aapt resource value: 0x7f0c0076
			public const int design_snackbar_action_inline_max_width = 2131492982;
			
			// aapt resource value: 0x7f0c0077
			public const int design_snackbar_background_corner_radius = 2131492983;
			
			// aapt resource value: 0x7f0c0094
			public const int design_snackbar_elevation = 2131493012;
			
			// aapt resource value: 0x7f0c0078
			public const int design_snackbar_extra_spacing_horizontal = 2131492984;
			
			// aapt resource value: 0x7f0c0079
			public const int design_snackbar_max_width = 2131492985;
			
			// aapt resource value: 0x7f0c007a
			public const int design_snackbar_min_width = 2131492986;
			
			// aapt resource value: 0x7f0c0095
			public const int design_snackbar_padding_horizontal = 2131493013;
			
			// aapt resource value: 0x7f0c0096
			public const int design_snackbar_padding_vertical = 2131493014;
			
			// aapt resource value: 0x7f0c007b
			public const int design_snackbar_padding_vertical_2lines = 2131492987;
			
			// aapt resource value: 0x7f0c0097
			public const int design_snackbar_text_size = 2131493015;
			
			// aapt resource value: 0x7f0c0098
			public const int design_tab_max_width = 2131493016;
			
			// aapt resource value: 0x7f0c007c
			public const int design_tab_scrollable_min_width = 2131492988;
			
			// aapt resource value: 0x7f0c0099
			public const int design_tab_text_size = 2131493017;
			
			// aapt resource value: 0x7f0c009a
			public const int design_tab_text_size_2line = 2131493018;
			
			// aapt resource value: 0x7f0c00cb
			public const int dialog_header_text_size = 2131493067;
			
			// aapt resource value: 0x7f0c00e8
			public const int dialog_window_margin = 2131493096;
			
			// aapt resource value: 0x7f0c0064
			public const int disabled_alpha_material_dark = 2131492964;
			
			// aapt resource value: 0x7f0c0065
			public const int disabled_alpha_material_light = 2131492965;
			
			// aapt resource value: 0x7f0c00c7
			public const int do_card_text_height = 2131493063;
			
			// aapt resource value: 0x7f0c0103
			public const int do_hint_button_size = 2131493123;
			
			// aapt resource value: 0x7f0c0102
			public const int do_hint_description_size = 2131493122;
			
			// aapt resource value: 0x7f0c00c5
			public const int do_item_position_description_max_height = 2131493061;
			
			// aapt resource value: 0x7f0c00ca
			public const int do_success_screen_horizontal_margin = 2131493066;
			
			// aapt resource value: 0x7f0c00c9
			public const int drawable_left_padding_button = 2131493065;
			
			// aapt resource value: 0x7f0c011b
			public const int fab_margin_right = 2131493147;
			
			// aapt resource value: 0x7f0c0010
			public const int fastscroll_default_thickness = 2131492880;
			
			// aapt resource value: 0x7f0c0011
			public const int fastscroll_margin = 2131492881;
			
			// aapt resource value: 0x7f0c0012
			public const int fastscroll_minimum_range = 2131492882;
			
			// aapt resource value: 0x7f0c00c1
			public const int gradient_description_container_height = 2131493057;
			
			// aapt resource value: 0x7f0c00dc
			public const int gradient_height = 2131493084;
			
			// aapt resource value: 0x7f0c00bb
			public const int greeting_toolbar_height = 2131493051;
			
			// aapt resource value: 0x7f0c00f6
			public const int h1_text_size = 2131493110;
			
			// aapt resource value: 0x7f0c00f5
			public const int h2_text_size = 2131493109;
			
			// aapt resource value: 0x7f0c00f4
			public const int h3_text_size = 2131493108;
			
			// aapt resource value: 0x7f0c00f3
			public const int h4_text_size = 2131493107;
			
			// aapt resource value: 0x7f0c00f2
			public const int h5_text_size = 2131493106;
			
			// aapt resource value: 0x7f0c00f1
			public const int h6_text_size = 2131493105;
			
			// aapt resource value: 0x7f0c0106
			public const int header_icon_size = 2131493126;
			
			// aapt resource value: 0x7f0c0105
			public const int header_text_size = 2131493125;
			
			// aapt resource value: 0x7f0c0066
			public const int highlight_alpha_material_colored = 2131492966;
			
			// aapt resource value: 0x7f0c0067
			public const int highlight_alpha_material_dark = 2131492967;
			
			// aapt resource value: 0x7f0c0068
			public const int highlight_alpha_material_light = 2131492968;
			
			// aapt resource value: 0x7f0c0069
			public const int hint_alpha_material_dark = 2131492969;
			
			// aapt resource value: 0x7f0c006a
			public const int hint_alpha_material_light = 2131492970;
			
			// aapt resource value: 0x7f0c006b
			public const int hint_pressed_alpha_material_dark = 2131492971;
			
			// aapt resource value: 0x7f0c006c
			public const int hint_pressed_alpha_material_light = 2131492972;
			
			// aapt resource value: 0x7f0c00d7
			public const int image_behavior_finalHeight = 2131493079;
			
			// aapt resource value: 0x7f0c00d5
			public const int image_behavior_finalXPadding = 2131493077;
			
			// aapt resource value: 0x7f0c00d6
			public const int image_behavior_finalYPosition = 2131493078;
			
			// aapt resource value: 0x7f0c00e4
			public const int info_screen_networks_icon_size = 2131493092;
			
			// aapt resource value: 0x7f0c00ec
			public const int input_sum_cell_height = 2131493100;
			
			// aapt resource value: 0x7f0c00ed
			public const int input_sum_input_height = 2131493101;
			
			// aapt resource value: 0x7f0c00ee
			public const int input_sum_instructions_keyboard = 2131493102;
			
			// aapt resource value: 0x7f0c00e9
			public const int invite_button_height = 2131493097;
			
			// aapt resource value: 0x7f0c00ea
			public const int invite_button_shift = 2131493098;
			
			// aapt resource value: 0x7f0c00eb
			public const int invite_button_shift_direct = 2131493099;
			
			// aapt resource value: 0x7f0c0013
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131492883;
			
			// aapt resource value: 0x7f0c0014
			public const int item_touch_helper_swipe_escape_max_velocity = 2131492884;
			
			// aapt resource value: 0x7f0c0015
			public const int item_touch_helper_swipe_escape_velocity = 2131492885;
			
			// aapt resource value: 0x7f0c0122
			public const int label_badge_height = 2131493154;
			
			// aapt resource value: 0x7f0c00de
			public const int lp_date_picker_day = 2131493086;
			
			// aapt resource value: 0x7f0c00e2
			public const int lp_date_picker_height = 2131493090;
			
			// aapt resource value: 0x7f0c00dd
			public const int lp_date_picker_item_height = 2131493085;
			
			// aapt resource value: 0x7f0c00e0
			public const int lp_date_picker_month = 2131493088;
			
			// aapt resource value: 0x7f0c00e1
			public const int lp_date_picker_width = 2131493089;
			
			// aapt resource value: 0x7f0c00df
			public const int lp_date_picker_year = 2131493087;
			
			// aapt resource value: 0x7f0c00e5
			public const int main_screen_card_height = 2131493093;
			
			// aapt resource value: 0x7f0c0104
			public const int main_screen_offset_for_hint = 2131493124;
			
			// aapt resource value: 0x7f0c00e3
			public const int main_screen_section_column_width = 2131493091;
			
			// aapt resource value: 0x7f0c00e6
			public const int main_screen_special_card_height = 2131493094;
			
			// aapt resource value: 0x7f0c00e7
			public const int main_screen_special_card_image_width = 2131493095;
			
			// aapt resource value: 0x7f0c00c8
			public const int material_horizontal_margin = 2131493064;
			
			// aapt resource value: 0x7f0c00c0
			public const int native_forms_item_height = 2131493056;
			
			// aapt resource value: 0x7f0c00b7
			public const int navigation_buttons_block_height = 2131493047;
			
			// aapt resource value: 0x7f0c00b6
			public const int navigation_buttons_block_height_wide = 2131493046;
			
			// aapt resource value: 0x7f0c00b4
			public const int navigation_drawer_width = 2131493044;
			
			// aapt resource value: 0x7f0c00a4
			public const int notification_action_icon_size = 2131493028;
			
			// aapt resource value: 0x7f0c00a5
			public const int notification_action_text_size = 2131493029;
			
			// aapt resource value: 0x7f0c00a6
			public const int notification_big_circle_margin = 2131493030;
			
			// aapt resource value: 0x7f0c009c
			public const int notification_content_margin_start = 2131493020;
			
			// aapt resource value: 0x7f0c00a7
			public const int notification_large_icon_height = 2131493031;
			
			// aapt resource value: 0x7f0c00a8
			public const int notification_large_icon_width = 2131493032;
			
			// aapt resource value: 0x7f0c009d
			public const int notification_main_column_padding_top = 2131493021;
			
			// aapt resource value: 0x7f0c009e
			public const int notification_media_narrow_margin = 2131493022;
			
			// aapt resource value: 0x7f0c00a9
			public const int notification_right_icon_size = 2131493033;
			
			// aapt resource value: 0x7f0c009b
			public const int notification_right_side_padding_top = 2131493019;
			
			// aapt resource value: 0x7f0c00aa
			public const int notification_small_icon_background_padding = 2131493034;
			
			// aapt resource value: 0x7f0c00ab
			public const int notification_small_icon_size_as_large = 2131493035;
			
			// aapt resource value: 0x7f0c00ac
			public const int notification_subtext_size = 2131493036;
			
			// aapt resource value: 0x7f0c00ad
			public const int notification_top_pad = 2131493037;
			
			// aapt resource value: 0x7f0c00ae
			public const int notification_top_pad_large_text = 2131493038;
			
			// aapt resource value: 0x7f0c00c4
			public const int padding_above_bottom_button = 2131493060;
			
			// aapt resource value: 0x7f0c00da
			public const int page_indicator_height = 2131493082;
			
			// aapt resource value: 0x7f0c010f
			public const int payment_edit_sum_margin_top = 2131493135;
			
			// aapt resource value: 0x7f0c00d0
			public const int payment_icon_padding = 2131493072;
			
			// aapt resource value: 0x7f0c00ce
			public const int payment_list_item_height = 2131493070;
			
			// aapt resource value: 0x7f0c00cf
			public const int payment_list_item_image_size = 2131493071;
			
			// aapt resource value: 0x7f0c00d2
			public const int profile_image_margin_top = 2131493074;
			
			// aapt resource value: 0x7f0c00ef
			public const int promo_code_qr_size = 2131493103;
			
			// aapt resource value: 0x7f0c00fa
			public const int promocode_base_size = 2131493114;
			
			// aapt resource value: 0x7f0c00f9
			public const int promocode_larger_size = 2131493113;
			
			// aapt resource value: 0x7f0c00ff
			public const int qr_code_bottom_padding = 2131493119;
			
			// aapt resource value: 0x7f0c00fc
			public const int qr_code_digital_content_padding = 2131493116;
			
			// aapt resource value: 0x7f0c00fd
			public const int qr_code_digital_size = 2131493117;
			
			// aapt resource value: 0x7f0c0107
			public const int qr_code_loyalty_size = 2131493127;
			
			// aapt resource value: 0x7f0c00fe
			public const int qr_code_padding = 2131493118;
			
			// aapt resource value: 0x7f0c0100
			public const int qr_code_size = 2131493120;
			
			// aapt resource value: 0x7f0c011a
			public const int radio_button_drawble_left_padding = 2131493146;
			
			// aapt resource value: 0x7f0c0119
			public const int radio_button_left_padding = 2131493145;
			
			// aapt resource value: 0x7f0c00d8
			public const int radius_page_indicator_main_screen_slideshow = 2131493080;
			
			// aapt resource value: 0x7f0c011c
			public const int sidebar_padding_top = 2131493148;
			
			// aapt resource value: 0x7f0c00db
			public const int small_slide_image_margin = 2131493083;
			
			// aapt resource value: 0x7f0c011e
			public const int subsection_height = 2131493150;
			
			// aapt resource value: 0x7f0c006d
			public const int tooltip_corner_radius = 2131492973;
			
			// aapt resource value: 0x7f0c006e
			public const int tooltip_horizontal_padding = 2131492974;
			
			// aapt resource value: 0x7f0c006f
			public const int tooltip_margin = 2131492975;
			
			// aapt resource value: 0x7f0c0070
			public const int tooltip_precise_anchor_extra_offset = 2131492976;
			
			// aapt resource value: 0x7f0c0071
			public const int tooltip_precise_anchor_threshold = 2131492977;
			
			// aapt resource value: 0x7f0c0072
			public const int tooltip_vertical_padding = 2131492978;
			
			// aapt resource value: 0x7f0c0073
			public const int tooltip_y_offset_non_touch = 2131492979;
			
			// aapt resource value: 0x7f0c0074
			public const int tooltip_y_offset_touch = 2131492980;
			
			// aapt resource value: 0x7f0c00d3
			public const int trigger_title_height = 2131493075;
			
			// aapt resource value: 0x7f0c00d4
			public const int trigger_username_height = 2131493076;
			
			// aapt resource value: 0x7f0c010c
			public const int user_info_header_text_height = 2131493132;
			
			// aapt resource value: 0x7f0c010d
			public const int user_info_header_title_height = 2131493133;
			
			// aapt resource value: 0x7f0c010b
			public const int user_info_image_border_width = 2131493131;
			
			// aapt resource value: 0x7f0c010a
			public const int user_info_image_bottom_maring = 2131493130;
			
			// aapt resource value: 0x7f0c0108
			public const int user_info_image_size = 2131493128;
			
			// aapt resource value: 0x7f0c010e
			public const int user_info_scrim_trigger = 2131493134;
			
			// aapt resource value: 0x7f0c0109
			public const int user_info_title_bottom_margin = 2131493129;
			
			// aapt resource value: 0x7f0c00bf
			public const int vertical_padding_native_text_input = 2131493055;
			
			// aapt resource value: 0x7f0c00b8
			public const int zero_dp = 2131493048;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
	}
}
#pragma warning restore 1591
