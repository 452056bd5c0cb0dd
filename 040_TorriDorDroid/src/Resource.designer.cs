#pragma warning disable 1591

[assembly: global::Android.Runtime.ResourceDesignerAttribute("TorriDor.Droid.Resource", IsApplication=true)]

namespace TorriDor.Droid
{
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.2.120")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		private Resource()
		{
		}
		
		public partial class Attribute
		{
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Boolean
		{
			
			// aapt resource value: 0x7f050000
			public const int abc_action_bar_embed_tabs = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int abc_config_actionMenuItemAllCaps = 2131034113;
			
			// aapt resource value: 0x7f050002
			public const int com_vk_sdk_init_provider_enabled = 2131034114;
			
			// aapt resource value: 0x7f050003
			public const int fits_system_view_21_true = 2131034115;
			
			// aapt resource value: 0x7f050004
			public const int ga_reportUncaughtExceptions = 2131034116;
			
			// aapt resource value: 0x7f050005
			public const int is_550dp = 2131034117;
			
			// aapt resource value: 0x7f050006
			public const int is_right_to_left = 2131034118;
			
			// aapt resource value: 0x7f050007
			public const int mtrl_btn_textappearance_all_caps = 2131034119;
			
			static Boolean()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean()
			{
			}
		}
		
		public partial class Color
		{
			
			// aapt resource value: 0x7f060038
			public const int abc_background_cache_hint_selector_material_dark = 2131099704;
			
			// aapt resource value: 0x7f060039
			public const int abc_background_cache_hint_selector_material_light = 2131099705;
			
			// aapt resource value: 0x7f06003a
			public const int abc_btn_colored_borderless_text_material = 2131099706;
			
			// aapt resource value: 0x7f06003b
			public const int abc_btn_colored_text_material = 2131099707;
			
			// aapt resource value: 0x7f06003c
			public const int abc_color_highlight_material = 2131099708;
			
			// aapt resource value: 0x7f06003d
			public const int abc_decor_view_status_guard = 2131099709;
			
			// aapt resource value: 0x7f06003e
			public const int abc_decor_view_status_guard_light = 2131099710;
			
			// aapt resource value: 0x7f06003f
			public const int abc_hint_foreground_material_dark = 2131099711;
			
			// aapt resource value: 0x7f060040
			public const int abc_hint_foreground_material_light = 2131099712;
			
			// aapt resource value: 0x7f060041
			public const int abc_primary_text_disable_only_material_dark = 2131099713;
			
			// aapt resource value: 0x7f060042
			public const int abc_primary_text_disable_only_material_light = 2131099714;
			
			// aapt resource value: 0x7f060043
			public const int abc_primary_text_material_dark = 2131099715;
			
			// aapt resource value: 0x7f060044
			public const int abc_primary_text_material_light = 2131099716;
			
			// aapt resource value: 0x7f060045
			public const int abc_search_url_text = 2131099717;
			
			// aapt resource value: 0x7f060046
			public const int abc_search_url_text_normal = 2131099718;
			
			// aapt resource value: 0x7f060047
			public const int abc_search_url_text_pressed = 2131099719;
			
			// aapt resource value: 0x7f060048
			public const int abc_search_url_text_selected = 2131099720;
			
			// aapt resource value: 0x7f060049
			public const int abc_secondary_text_material_dark = 2131099721;
			
			// aapt resource value: 0x7f06004a
			public const int abc_secondary_text_material_light = 2131099722;
			
			// aapt resource value: 0x7f06004b
			public const int abc_tint_btn_checkable = 2131099723;
			
			// aapt resource value: 0x7f06004c
			public const int abc_tint_default = 2131099724;
			
			// aapt resource value: 0x7f06004d
			public const int abc_tint_edittext = 2131099725;
			
			// aapt resource value: 0x7f06004e
			public const int abc_tint_seek_thumb = 2131099726;
			
			// aapt resource value: 0x7f06004f
			public const int abc_tint_spinner = 2131099727;
			
			// aapt resource value: 0x7f060050
			public const int abc_tint_switch_track = 2131099728;
			
			// aapt resource value: 0x7f060000
			public const int AccentCardColor = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int AccentCardTextColor = 2131099649;
			
			// aapt resource value: 0x7f060002
			public const int AccentColor = 2131099650;
			
			// aapt resource value: 0x7f060003
			public const int AccentGradientDownColor = 2131099651;
			
			// aapt resource value: 0x7f060004
			public const int AccentGradientUpColor = 2131099652;
			
			// aapt resource value: 0x7f060005
			public const int AccentPressedColor = 2131099653;
			
			// aapt resource value: 0x7f060006
			public const int AccentTextColor = 2131099654;
			
			// aapt resource value: 0x7f060051
			public const int accent_material_dark = 2131099729;
			
			// aapt resource value: 0x7f060052
			public const int accent_material_light = 2131099730;
			
			// aapt resource value: 0x7f060053
			public const int androidx_core_ripple_material_light = 2131099731;
			
			// aapt resource value: 0x7f060054
			public const int androidx_core_secondary_text_default_material_light = 2131099732;
			
			// aapt resource value: 0x7f060007
			public const int BackgroundColor = 2131099655;
			
			// aapt resource value: 0x7f060008
			public const int BackgroundTextColor = 2131099656;
			
			// aapt resource value: 0x7f060055
			public const int background_floating_material_dark = 2131099733;
			
			// aapt resource value: 0x7f060056
			public const int background_floating_material_light = 2131099734;
			
			// aapt resource value: 0x7f060057
			public const int background_material_dark = 2131099735;
			
			// aapt resource value: 0x7f060058
			public const int background_material_light = 2131099736;
			
			// aapt resource value: 0x7f060009
			public const int BaseDefaultTextColor = 2131099657;
			
			// aapt resource value: 0x7f06000a
			public const int BaseDividerTextColor = 2131099658;
			
			// aapt resource value: 0x7f06000b
			public const int BaseHintTextColor = 2131099659;
			
			// aapt resource value: 0x7f06000c
			public const int BaseSecondaryTextColor = 2131099660;
			
			// aapt resource value: 0x7f06000d
			public const int BaseTintDarkPrimaryColor = 2131099661;
			
			// aapt resource value: 0x7f06000e
			public const int BlackTintDoCategory = 2131099662;
			
			// aapt resource value: 0x7f060059
			public const int bright_foreground_disabled_material_dark = 2131099737;
			
			// aapt resource value: 0x7f06005a
			public const int bright_foreground_disabled_material_light = 2131099738;
			
			// aapt resource value: 0x7f06005b
			public const int bright_foreground_inverse_material_dark = 2131099739;
			
			// aapt resource value: 0x7f06005c
			public const int bright_foreground_inverse_material_light = 2131099740;
			
			// aapt resource value: 0x7f06005d
			public const int bright_foreground_material_dark = 2131099741;
			
			// aapt resource value: 0x7f06005e
			public const int bright_foreground_material_light = 2131099742;
			
			// aapt resource value: 0x7f06005f
			public const int browser_actions_bg_grey = 2131099743;
			
			// aapt resource value: 0x7f060060
			public const int browser_actions_divider_color = 2131099744;
			
			// aapt resource value: 0x7f060061
			public const int browser_actions_text_color = 2131099745;
			
			// aapt resource value: 0x7f060062
			public const int browser_actions_title_color = 2131099746;
			
			// aapt resource value: 0x7f060063
			public const int button_material_dark = 2131099747;
			
			// aapt resource value: 0x7f060064
			public const int button_material_light = 2131099748;
			
			// aapt resource value: 0x7f060065
			public const int call_notification_answer_color = 2131099749;
			
			// aapt resource value: 0x7f060066
			public const int call_notification_decline_color = 2131099750;
			
			// aapt resource value: 0x7f06000f
			public const int CardColor = 2131099663;
			
			// aapt resource value: 0x7f060010
			public const int CardTextColor = 2131099664;
			
			// aapt resource value: 0x7f060067
			public const int cardview_dark_background = 2131099751;
			
			// aapt resource value: 0x7f060068
			public const int cardview_light_background = 2131099752;
			
			// aapt resource value: 0x7f060069
			public const int cardview_shadow_end_color = 2131099753;
			
			// aapt resource value: 0x7f06006a
			public const int cardview_shadow_start_color = 2131099754;
			
			// aapt resource value: 0x7f06006b
			public const int circle_do_hint_color = 2131099755;
			
			// aapt resource value: 0x7f060011
			public const int CoinColor = 2131099665;
			
			// aapt resource value: 0x7f060079
			public const int common_google_signin_btn_text_dark = 2131099769;
			
			// aapt resource value: 0x7f06007a
			public const int common_google_signin_btn_text_dark_default = 2131099770;
			
			// aapt resource value: 0x7f06007b
			public const int common_google_signin_btn_text_dark_disabled = 2131099771;
			
			// aapt resource value: 0x7f06007c
			public const int common_google_signin_btn_text_dark_focused = 2131099772;
			
			// aapt resource value: 0x7f06007d
			public const int common_google_signin_btn_text_dark_pressed = 2131099773;
			
			// aapt resource value: 0x7f06007e
			public const int common_google_signin_btn_text_light = 2131099774;
			
			// aapt resource value: 0x7f06007f
			public const int common_google_signin_btn_text_light_default = 2131099775;
			
			// aapt resource value: 0x7f060080
			public const int common_google_signin_btn_text_light_disabled = 2131099776;
			
			// aapt resource value: 0x7f060081
			public const int common_google_signin_btn_text_light_focused = 2131099777;
			
			// aapt resource value: 0x7f060082
			public const int common_google_signin_btn_text_light_pressed = 2131099778;
			
			// aapt resource value: 0x7f060083
			public const int common_google_signin_btn_tint = 2131099779;
			
			// aapt resource value: 0x7f06006c
			public const int com_facebook_blue = 2131099756;
			
			// aapt resource value: 0x7f06006d
			public const int com_facebook_button_background_color = 2131099757;
			
			// aapt resource value: 0x7f06006e
			public const int com_facebook_button_background_color_disabled = 2131099758;
			
			// aapt resource value: 0x7f06006f
			public const int com_facebook_button_background_color_pressed = 2131099759;
			
			// aapt resource value: 0x7f060070
			public const int com_facebook_button_text_color = 2131099760;
			
			// aapt resource value: 0x7f060071
			public const int com_facebook_device_auth_text = 2131099761;
			
			// aapt resource value: 0x7f060072
			public const int com_facebook_likeboxcountview_border_color = 2131099762;
			
			// aapt resource value: 0x7f060073
			public const int com_facebook_likeboxcountview_text_color = 2131099763;
			
			// aapt resource value: 0x7f060074
			public const int com_facebook_likeview_text_color = 2131099764;
			
			// aapt resource value: 0x7f060075
			public const int com_facebook_primary_button_disabled_text_color = 2131099765;
			
			// aapt resource value: 0x7f060076
			public const int com_facebook_primary_button_pressed_text_color = 2131099766;
			
			// aapt resource value: 0x7f060077
			public const int com_facebook_primary_button_text_color = 2131099767;
			
			// aapt resource value: 0x7f060078
			public const int com_smart_login_code = 2131099768;
			
			// aapt resource value: 0x7f060012
			public const int DefaultTextColor = 2131099666;
			
			// aapt resource value: 0x7f060084
			public const int default_color = 2131099780;
			
			// aapt resource value: 0x7f060085
			public const int delivery_bar_text_color = 2131099781;
			
			// aapt resource value: 0x7f060086
			public const int design_bottom_navigation_shadow_color = 2131099782;
			
			// aapt resource value: 0x7f060087
			public const int design_default_color_primary = 2131099783;
			
			// aapt resource value: 0x7f060088
			public const int design_default_color_primary_dark = 2131099784;
			
			// aapt resource value: 0x7f060089
			public const int design_error = 2131099785;
			
			// aapt resource value: 0x7f06008a
			public const int design_fab_shadow_end_color = 2131099786;
			
			// aapt resource value: 0x7f06008b
			public const int design_fab_shadow_mid_color = 2131099787;
			
			// aapt resource value: 0x7f06008c
			public const int design_fab_shadow_start_color = 2131099788;
			
			// aapt resource value: 0x7f06008d
			public const int design_fab_stroke_end_inner_color = 2131099789;
			
			// aapt resource value: 0x7f06008e
			public const int design_fab_stroke_end_outer_color = 2131099790;
			
			// aapt resource value: 0x7f06008f
			public const int design_fab_stroke_top_inner_color = 2131099791;
			
			// aapt resource value: 0x7f060090
			public const int design_fab_stroke_top_outer_color = 2131099792;
			
			// aapt resource value: 0x7f060091
			public const int design_snackbar_background_color = 2131099793;
			
			// aapt resource value: 0x7f060092
			public const int design_tint_password_toggle = 2131099794;
			
			// aapt resource value: 0x7f060093
			public const int dim_foreground_disabled_material_dark = 2131099795;
			
			// aapt resource value: 0x7f060094
			public const int dim_foreground_disabled_material_light = 2131099796;
			
			// aapt resource value: 0x7f060095
			public const int dim_foreground_material_dark = 2131099797;
			
			// aapt resource value: 0x7f060096
			public const int dim_foreground_material_light = 2131099798;
			
			// aapt resource value: 0x7f060013
			public const int DividerTextColor = 2131099667;
			
			// aapt resource value: 0x7f060097
			public const int edit_text_tintable = 2131099799;
			
			// aapt resource value: 0x7f060098
			public const int edit_text_tintable_messagebox = 2131099800;
			
			// aapt resource value: 0x7f060014
			public const int ErrorHighLightColor = 2131099668;
			
			// aapt resource value: 0x7f060015
			public const int ErrorText = 2131099669;
			
			// aapt resource value: 0x7f060099
			public const int error_color_material_dark = 2131099801;
			
			// aapt resource value: 0x7f06009a
			public const int error_color_material_light = 2131099802;
			
			// aapt resource value: 0x7f06009b
			public const int foreground_material_dark = 2131099803;
			
			// aapt resource value: 0x7f06009c
			public const int foreground_material_light = 2131099804;
			
			// aapt resource value: 0x7f06009d
			public const int highlighted_text_material_dark = 2131099805;
			
			// aapt resource value: 0x7f06009e
			public const int highlighted_text_material_light = 2131099806;
			
			// aapt resource value: 0x7f060016
			public const int HintTextColor = 2131099670;
			
			// aapt resource value: 0x7f060017
			public const int InfoLabelColor = 2131099671;
			
			// aapt resource value: 0x7f060018
			public const int InfoLabelTextColor = 2131099672;
			
			// aapt resource value: 0x7f060019
			public const int IphoneNavigationBarActionsColor = 2131099673;
			
			// aapt resource value: 0x7f06009f
			public const int light_gray = 2131099807;
			
			// aapt resource value: 0x7f0600a0
			public const int loading_screen_progressbar_background = 2131099808;
			
			// aapt resource value: 0x7f06001a
			public const int MainBackgroundGradientDownColor = 2131099674;
			
			// aapt resource value: 0x7f06001b
			public const int MainBackgroundGradientUpColor = 2131099675;
			
			// aapt resource value: 0x7f06001c
			public const int MainScreenAllButtonColor = 2131099676;
			
			// aapt resource value: 0x7f06001d
			public const int MainScreenAllButtonGradientDownColor = 2131099677;
			
			// aapt resource value: 0x7f06001e
			public const int MainScreenAllButtonGradientUpColor = 2131099678;
			
			// aapt resource value: 0x7f06001f
			public const int MainScreenAllButtonPressedColor = 2131099679;
			
			// aapt resource value: 0x7f060020
			public const int MainScreenAllButtonTextColor = 2131099680;
			
			// aapt resource value: 0x7f060021
			public const int MainScreenDelimitersColor = 2131099681;
			
			// aapt resource value: 0x7f060022
			public const int MainScreenSecondaryDelimitersColor = 2131099682;
			
			// aapt resource value: 0x7f060023
			public const int MainScreenSecondaryDelimitersTextColor = 2131099683;
			
			// aapt resource value: 0x7f0600a1
			public const int material_blue_grey_800 = 2131099809;
			
			// aapt resource value: 0x7f0600a2
			public const int material_blue_grey_900 = 2131099810;
			
			// aapt resource value: 0x7f0600a3
			public const int material_blue_grey_950 = 2131099811;
			
			// aapt resource value: 0x7f0600a4
			public const int material_deep_teal_200 = 2131099812;
			
			// aapt resource value: 0x7f0600a5
			public const int material_deep_teal_500 = 2131099813;
			
			// aapt resource value: 0x7f0600a6
			public const int material_grey_100 = 2131099814;
			
			// aapt resource value: 0x7f0600a7
			public const int material_grey_300 = 2131099815;
			
			// aapt resource value: 0x7f0600a8
			public const int material_grey_50 = 2131099816;
			
			// aapt resource value: 0x7f0600a9
			public const int material_grey_600 = 2131099817;
			
			// aapt resource value: 0x7f0600aa
			public const int material_grey_800 = 2131099818;
			
			// aapt resource value: 0x7f0600ab
			public const int material_grey_850 = 2131099819;
			
			// aapt resource value: 0x7f0600ac
			public const int material_grey_900 = 2131099820;
			
			// aapt resource value: 0x7f0600ad
			public const int medium_gray = 2131099821;
			
			// aapt resource value: 0x7f060024
			public const int MessageboxAccentTextColor = 2131099684;
			
			// aapt resource value: 0x7f060025
			public const int MessageboxAccentTextDisabledColor = 2131099685;
			
			// aapt resource value: 0x7f060026
			public const int MessageboxAccentTextPressedColor = 2131099686;
			
			// aapt resource value: 0x7f0600ae
			public const int messagebox_button_color = 2131099822;
			
			// aapt resource value: 0x7f0600af
			public const int messagebox_button_color_accent = 2131099823;
			
			// aapt resource value: 0x7f0600b0
			public const int mtrl_bottom_nav_colored_item_tint = 2131099824;
			
			// aapt resource value: 0x7f0600b1
			public const int mtrl_bottom_nav_item_tint = 2131099825;
			
			// aapt resource value: 0x7f0600b2
			public const int mtrl_btn_bg_color_disabled = 2131099826;
			
			// aapt resource value: 0x7f0600b3
			public const int mtrl_btn_bg_color_selector = 2131099827;
			
			// aapt resource value: 0x7f0600b4
			public const int mtrl_btn_ripple_color = 2131099828;
			
			// aapt resource value: 0x7f0600b5
			public const int mtrl_btn_stroke_color_selector = 2131099829;
			
			// aapt resource value: 0x7f0600b6
			public const int mtrl_btn_text_btn_ripple_color = 2131099830;
			
			// aapt resource value: 0x7f0600b7
			public const int mtrl_btn_text_color_disabled = 2131099831;
			
			// aapt resource value: 0x7f0600b8
			public const int mtrl_btn_text_color_selector = 2131099832;
			
			// aapt resource value: 0x7f0600b9
			public const int mtrl_btn_transparent_bg_color = 2131099833;
			
			// aapt resource value: 0x7f0600ba
			public const int mtrl_chip_background_color = 2131099834;
			
			// aapt resource value: 0x7f0600bb
			public const int mtrl_chip_close_icon_tint = 2131099835;
			
			// aapt resource value: 0x7f0600bc
			public const int mtrl_chip_ripple_color = 2131099836;
			
			// aapt resource value: 0x7f0600bd
			public const int mtrl_chip_text_color = 2131099837;
			
			// aapt resource value: 0x7f0600be
			public const int mtrl_fab_ripple_color = 2131099838;
			
			// aapt resource value: 0x7f0600bf
			public const int mtrl_scrim_color = 2131099839;
			
			// aapt resource value: 0x7f0600c0
			public const int mtrl_tabs_colored_ripple_color = 2131099840;
			
			// aapt resource value: 0x7f0600c1
			public const int mtrl_tabs_icon_color_selector = 2131099841;
			
			// aapt resource value: 0x7f0600c2
			public const int mtrl_tabs_icon_color_selector_colored = 2131099842;
			
			// aapt resource value: 0x7f0600c3
			public const int mtrl_tabs_legacy_text_color_selector = 2131099843;
			
			// aapt resource value: 0x7f0600c4
			public const int mtrl_tabs_ripple_color = 2131099844;
			
			// aapt resource value: 0x7f0600c6
			public const int mtrl_textinput_default_box_stroke_color = 2131099846;
			
			// aapt resource value: 0x7f0600c7
			public const int mtrl_textinput_disabled_color = 2131099847;
			
			// aapt resource value: 0x7f0600c8
			public const int mtrl_textinput_filled_box_default_background_color = 2131099848;
			
			// aapt resource value: 0x7f0600c9
			public const int mtrl_textinput_hovered_box_stroke_color = 2131099849;
			
			// aapt resource value: 0x7f0600c5
			public const int mtrl_text_btn_text_color_selector = 2131099845;
			
			// aapt resource value: 0x7f060027
			public const int NavigationDrawerAccentColor = 2131099687;
			
			// aapt resource value: 0x7f060028
			public const int NavigationDrawerColor = 2131099688;
			
			// aapt resource value: 0x7f060029
			public const int NavigationDrawerCopyrightTextColor = 2131099689;
			
			// aapt resource value: 0x7f06002a
			public const int NavigationDrawerTextColor = 2131099690;
			
			// aapt resource value: 0x7f0600ca
			public const int notification_action_color_filter = 2131099850;
			
			// aapt resource value: 0x7f0600cb
			public const int notification_icon_bg_color = 2131099851;
			
			// aapt resource value: 0x7f0600cc
			public const int notification_material_background_media_default_color = 2131099852;
			
			// aapt resource value: 0x7f0600cd
			public const int pressed_color = 2131099853;
			
			// aapt resource value: 0x7f06002b
			public const int PriceLabelColor = 2131099691;
			
			// aapt resource value: 0x7f06002c
			public const int PriceLabelTextColor = 2131099692;
			
			// aapt resource value: 0x7f06002d
			public const int PrimaryColor = 2131099693;
			
			// aapt resource value: 0x7f06002e
			public const int PrimaryGradientDownColor = 2131099694;
			
			// aapt resource value: 0x7f06002f
			public const int PrimaryGradientUpColor = 2131099695;
			
			// aapt resource value: 0x7f060030
			public const int PrimaryPressedColor = 2131099696;
			
			// aapt resource value: 0x7f060031
			public const int PrimaryTextColor = 2131099697;
			
			// aapt resource value: 0x7f0600ce
			public const int primary_dark_material_dark = 2131099854;
			
			// aapt resource value: 0x7f0600cf
			public const int primary_dark_material_light = 2131099855;
			
			// aapt resource value: 0x7f0600d0
			public const int primary_material_dark = 2131099856;
			
			// aapt resource value: 0x7f0600d1
			public const int primary_material_light = 2131099857;
			
			// aapt resource value: 0x7f0600d2
			public const int primary_text_default_material_dark = 2131099858;
			
			// aapt resource value: 0x7f0600d3
			public const int primary_text_default_material_light = 2131099859;
			
			// aapt resource value: 0x7f0600d4
			public const int primary_text_disabled_material_dark = 2131099860;
			
			// aapt resource value: 0x7f0600d5
			public const int primary_text_disabled_material_light = 2131099861;
			
			// aapt resource value: 0x7f0600d6
			public const int privacy_error_color = 2131099862;
			
			// aapt resource value: 0x7f0600d7
			public const int progress_bar_background_color = 2131099863;
			
			// aapt resource value: 0x7f0600d8
			public const int ripple_material_dark = 2131099864;
			
			// aapt resource value: 0x7f0600d9
			public const int ripple_material_light = 2131099865;
			
			// aapt resource value: 0x7f0600da
			public const int searchbar_backgroundcolor = 2131099866;
			
			// aapt resource value: 0x7f060032
			public const int SecondaryBackgroundColor = 2131099698;
			
			// aapt resource value: 0x7f060033
			public const int SecondaryBackgroundGradientDownColor = 2131099699;
			
			// aapt resource value: 0x7f060034
			public const int SecondaryBackgroundGradientUpColor = 2131099700;
			
			// aapt resource value: 0x7f060035
			public const int SecondaryTextColor = 2131099701;
			
			// aapt resource value: 0x7f0600db
			public const int secondary_text_default_material_dark = 2131099867;
			
			// aapt resource value: 0x7f0600dc
			public const int secondary_text_default_material_light = 2131099868;
			
			// aapt resource value: 0x7f0600dd
			public const int secondary_text_disabled_material_dark = 2131099869;
			
			// aapt resource value: 0x7f0600de
			public const int secondary_text_disabled_material_light = 2131099870;
			
			// aapt resource value: 0x7f0600df
			public const int switch_thumb_disabled_material_dark = 2131099871;
			
			// aapt resource value: 0x7f0600e0
			public const int switch_thumb_disabled_material_light = 2131099872;
			
			// aapt resource value: 0x7f0600e1
			public const int switch_thumb_material_dark = 2131099873;
			
			// aapt resource value: 0x7f0600e2
			public const int switch_thumb_material_light = 2131099874;
			
			// aapt resource value: 0x7f0600e3
			public const int switch_thumb_normal_material_dark = 2131099875;
			
			// aapt resource value: 0x7f0600e4
			public const int switch_thumb_normal_material_light = 2131099876;
			
			// aapt resource value: 0x7f0600e5
			public const int text_color_for_button = 2131099877;
			
			// aapt resource value: 0x7f060036
			public const int TieredLoyaltyTextColor = 2131099702;
			
			// aapt resource value: 0x7f0600e6
			public const int tiered_loyalty_gray = 2131099878;
			
			// aapt resource value: 0x7f0600e7
			public const int tooltip_background_dark = 2131099879;
			
			// aapt resource value: 0x7f0600e8
			public const int tooltip_background_light = 2131099880;
			
			// aapt resource value: 0x7f0600e9
			public const int transparent_white_color = 2131099881;
			
			// aapt resource value: 0x7f0600ea
			public const int unavailable_prise_light = 2131099882;
			
			// aapt resource value: 0x7f0600eb
			public const int wallet_bright_foreground_disabled_holo_light = 2131099883;
			
			// aapt resource value: 0x7f0600ec
			public const int wallet_bright_foreground_holo_dark = 2131099884;
			
			// aapt resource value: 0x7f0600ed
			public const int wallet_bright_foreground_holo_light = 2131099885;
			
			// aapt resource value: 0x7f0600ee
			public const int wallet_dim_foreground_disabled_holo_dark = 2131099886;
			
			// aapt resource value: 0x7f0600ef
			public const int wallet_dim_foreground_holo_dark = 2131099887;
			
			// aapt resource value: 0x7f0600f0
			public const int wallet_highlighted_text_holo_dark = 2131099888;
			
			// aapt resource value: 0x7f0600f1
			public const int wallet_highlighted_text_holo_light = 2131099889;
			
			// aapt resource value: 0x7f0600f2
			public const int wallet_hint_foreground_holo_dark = 2131099890;
			
			// aapt resource value: 0x7f0600f3
			public const int wallet_hint_foreground_holo_light = 2131099891;
			
			// aapt resource value: 0x7f0600f4
			public const int wallet_holo_blue_light = 2131099892;
			
			// aapt resource value: 0x7f0600f5
			public const int wallet_link_text_light = 2131099893;
			
			// aapt resource value: 0x7f0600f6
			public const int wallet_primary_text_holo_light = 2131099894;
			
			// aapt resource value: 0x7f0600f7
			public const int wallet_secondary_text_holo_dark = 2131099895;
			
			// aapt resource value: 0x7f060037
			public const int WhiteOnDarkTextColor = 2131099703;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
	}
}
#pragma warning restore 1591
