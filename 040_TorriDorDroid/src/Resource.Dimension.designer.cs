#pragma warning disable 1591

namespace TorriDor.Droid {
	
	
	public partial class Resource {
		
		public partial class Dimension {
			
			// aapt resource value: 0x7f050000
			public const int abc_action_bar_content_inset_material = 2131165184;
			
			// aapt resource value: 0x7f050001
			public const int abc_action_bar_content_inset_with_nav = 2131165185;
			
			// aapt resource value: 0x7f050002
			public const int abc_action_bar_default_height_material = 2131165186;
			
			// aapt resource value: 0x7f050003
			public const int abc_action_bar_default_padding_end_material = 2131165187;
			
			// aapt resource value: 0x7f050004
			public const int abc_action_bar_default_padding_start_material = 2131165188;
			
			// aapt resource value: 0x7f050005
			public const int abc_action_bar_elevation_material = 2131165189;
			
			// aapt resource value: 0x7f050006
			public const int abc_action_bar_icon_vertical_padding_material = 2131165190;
			
			// aapt resource value: 0x7f050007
			public const int abc_action_bar_overflow_padding_end_material = 2131165191;
			
			// aapt resource value: 0x7f050008
			public const int abc_action_bar_overflow_padding_start_material = 2131165192;
			
			// aapt resource value: 0x7f050009
			public const int abc_action_bar_stacked_max_height = 2131165193;
			
			// aapt resource value: 0x7f05000a
			public const int abc_action_bar_stacked_tab_max_width = 2131165194;
			
			// aapt resource value: 0x7f05000b
			public const int abc_action_bar_subtitle_bottom_margin_material = 2131165195;
			
			// aapt resource value: 0x7f05000c
			public const int abc_action_bar_subtitle_top_margin_material = 2131165196;
			
			// aapt resource value: 0x7f05000d
			public const int abc_action_button_min_height_material = 2131165197;
			
			// aapt resource value: 0x7f05000e
			public const int abc_action_button_min_width_material = 2131165198;
			
			// aapt resource value: 0x7f05000f
			public const int abc_action_button_min_width_overflow_material = 2131165199;
			
			// aapt resource value: 0x7f050010
			public const int abc_alert_dialog_button_bar_height = 2131165200;
			
			// aapt resource value: 0x7f050011
			public const int abc_alert_dialog_button_dimen = 2131165201;
			
			// aapt resource value: 0x7f050012
			public const int abc_button_inset_horizontal_material = 2131165202;
			
			// aapt resource value: 0x7f050013
			public const int abc_button_inset_vertical_material = 2131165203;
			
			// aapt resource value: 0x7f050014
			public const int abc_button_padding_horizontal_material = 2131165204;
			
			// aapt resource value: 0x7f050015
			public const int abc_button_padding_vertical_material = 2131165205;
			
			// aapt resource value: 0x7f050016
			public const int abc_cascading_menus_min_smallest_width = 2131165206;
			
			// aapt resource value: 0x7f050017
			public const int abc_config_prefDialogWidth = 2131165207;
			
			// aapt resource value: 0x7f050018
			public const int abc_control_corner_material = 2131165208;
			
			// aapt resource value: 0x7f050019
			public const int abc_control_inset_material = 2131165209;
			
			// aapt resource value: 0x7f05001a
			public const int abc_control_padding_material = 2131165210;
			
			// aapt resource value: 0x7f05001b
			public const int abc_dialog_corner_radius_material = 2131165211;
			
			// aapt resource value: 0x7f05001c
			public const int abc_dialog_fixed_height_major = 2131165212;
			
			// aapt resource value: 0x7f05001d
			public const int abc_dialog_fixed_height_minor = 2131165213;
			
			// aapt resource value: 0x7f05001e
			public const int abc_dialog_fixed_width_major = 2131165214;
			
			// aapt resource value: 0x7f05001f
			public const int abc_dialog_fixed_width_minor = 2131165215;
			
			// aapt resource value: 0x7f050020
			public const int abc_dialog_list_padding_bottom_no_buttons = 2131165216;
			
			// aapt resource value: 0x7f050021
			public const int abc_dialog_list_padding_top_no_title = 2131165217;
			
			// aapt resource value: 0x7f050022
			public const int abc_dialog_min_width_major = 2131165218;
			
			// aapt resource value: 0x7f050023
			public const int abc_dialog_min_width_minor = 2131165219;
			
			// aapt resource value: 0x7f050024
			public const int abc_dialog_padding_material = 2131165220;
			
			// aapt resource value: 0x7f050025
			public const int abc_dialog_padding_top_material = 2131165221;
			
			// aapt resource value: 0x7f050026
			public const int abc_dialog_title_divider_material = 2131165222;
			
			// aapt resource value: 0x7f050027
			public const int abc_disabled_alpha_material_dark = 2131165223;
			
			// aapt resource value: 0x7f050028
			public const int abc_disabled_alpha_material_light = 2131165224;
			
			// aapt resource value: 0x7f050029
			public const int abc_dropdownitem_icon_width = 2131165225;
			
			// aapt resource value: 0x7f05002a
			public const int abc_dropdownitem_text_padding_left = 2131165226;
			
			// aapt resource value: 0x7f05002b
			public const int abc_dropdownitem_text_padding_right = 2131165227;
			
			// aapt resource value: 0x7f05002c
			public const int abc_edit_text_inset_bottom_material = 2131165228;
			
			// aapt resource value: 0x7f05002d
			public const int abc_edit_text_inset_horizontal_material = 2131165229;
			
			// aapt resource value: 0x7f05002e
			public const int abc_edit_text_inset_top_material = 2131165230;
			
			// aapt resource value: 0x7f05002f
			public const int abc_floating_window_z = 2131165231;
			
			// aapt resource value: 0x7f050030
			public const int abc_list_item_height_large_material = 2131165232;
			
			// aapt resource value: 0x7f050031
			public const int abc_list_item_height_material = 2131165233;
			
			// aapt resource value: 0x7f050032
			public const int abc_list_item_height_small_material = 2131165234;
			
			// aapt resource value: 0x7f050033
			public const int abc_list_item_padding_horizontal_material = 2131165235;
			
			// aapt resource value: 0x7f050034
			public const int abc_panel_menu_list_width = 2131165236;
			
			// aapt resource value: 0x7f050035
			public const int abc_progress_bar_height_material = 2131165237;
			
			// aapt resource value: 0x7f050036
			public const int abc_search_view_preferred_height = 2131165238;
			
			// aapt resource value: 0x7f050037
			public const int abc_search_view_preferred_width = 2131165239;
			
			// aapt resource value: 0x7f050038
			public const int abc_seekbar_track_background_height_material = 2131165240;
			
			// aapt resource value: 0x7f050039
			public const int abc_seekbar_track_progress_height_material = 2131165241;
			
			// aapt resource value: 0x7f05003a
			public const int abc_select_dialog_padding_start_material = 2131165242;
			
			// aapt resource value: 0x7f05003b
			public const int abc_star_big = 2131165243;
			
			// aapt resource value: 0x7f05003c
			public const int abc_star_medium = 2131165244;
			
			// aapt resource value: 0x7f05003d
			public const int abc_star_small = 2131165245;
			
			// aapt resource value: 0x7f05003e
			public const int abc_switch_padding = 2131165246;
			
			// aapt resource value: 0x7f05003f
			public const int abc_text_size_body_1_material = 2131165247;
			
			// aapt resource value: 0x7f050040
			public const int abc_text_size_body_2_material = 2131165248;
			
			// aapt resource value: 0x7f050041
			public const int abc_text_size_button_material = 2131165249;
			
			// aapt resource value: 0x7f050042
			public const int abc_text_size_caption_material = 2131165250;
			
			// aapt resource value: 0x7f050043
			public const int abc_text_size_display_1_material = 2131165251;
			
			// aapt resource value: 0x7f050044
			public const int abc_text_size_display_2_material = 2131165252;
			
			// aapt resource value: 0x7f050045
			public const int abc_text_size_display_3_material = 2131165253;
			
			// aapt resource value: 0x7f050046
			public const int abc_text_size_display_4_material = 2131165254;
			
			// aapt resource value: 0x7f050047
			public const int abc_text_size_headline_material = 2131165255;
			
			// aapt resource value: 0x7f050048
			public const int abc_text_size_large_material = 2131165256;
			
			// aapt resource value: 0x7f050049
			public const int abc_text_size_medium_material = 2131165257;
			
			// aapt resource value: 0x7f05004a
			public const int abc_text_size_menu_header_material = 2131165258;
			
			// aapt resource value: 0x7f05004b
			public const int abc_text_size_menu_material = 2131165259;
			
			// aapt resource value: 0x7f05004c
			public const int abc_text_size_small_material = 2131165260;
			
			// aapt resource value: 0x7f05004d
			public const int abc_text_size_subhead_material = 2131165261;
			
			// aapt resource value: 0x7f05004e
			public const int abc_text_size_subtitle_material_toolbar = 2131165262;
			
			// aapt resource value: 0x7f05004f
			public const int abc_text_size_title_material = 2131165263;
			
			// aapt resource value: 0x7f050050
			public const int abc_text_size_title_material_toolbar = 2131165264;
			
			// aapt resource value: 0x7f050051
			public const int active_progress_bar_height = 2131165265;
			
			// aapt resource value: 0x7f050052
			public const int active_progress_bar_margin = 2131165266;
			
			// aapt resource value: 0x7f050053
			public const int alert_dialog_corner_radius = 2131165267;
			
			// aapt resource value: 0x7f050054
			public const int app_action_bar_height = 2131165268;
			
			// aapt resource value: 0x7f050055
			public const int app_bar_height = 2131165269;
			
			// aapt resource value: 0x7f050056
			public const int arrow_down_margin_top = 2131165270;
			
			// aapt resource value: 0x7f050057
			public const int arrow_size = 2131165271;
			
			// aapt resource value: 0x7f050058
			public const int auth_horizontal_margin = 2131165272;
			
			// aapt resource value: 0x7f050059
			public const int auth_text_padding_left = 2131165273;
			
			// aapt resource value: 0x7f05005a
			public const int bage_bottom_padding = 2131165274;
			
			// aapt resource value: 0x7f05005b
			public const int bank_card_height = 2131165275;
			
			// aapt resource value: 0x7f05005c
			public const int bank_card_width = 2131165276;
			
			// aapt resource value: 0x7f05005d
			public const int base_margin_eight = 2131165277;
			
			// aapt resource value: 0x7f05005e
			public const int base_margin_forty_eight = 2131165278;
			
			// aapt resource value: 0x7f05005f
			public const int base_margin_four = 2131165279;
			
			// aapt resource value: 0x7f050060
			public const int base_margin_fourteen = 2131165280;
			
			// aapt resource value: 0x7f050061
			public const int base_margin_sixteen = 2131165281;
			
			// aapt resource value: 0x7f050062
			public const int base_margin_twenty_four = 2131165282;
			
			// aapt resource value: 0x7f050063
			public const int bill_right_padding = 2131165283;
			
			// aapt resource value: 0x7f050064
			public const int body1_text_size = 2131165284;
			
			// aapt resource value: 0x7f050065
			public const int body2_error_text_size = 2131165285;
			
			// aapt resource value: 0x7f050066
			public const int body2_text_size = 2131165286;
			
			// aapt resource value: 0x7f050067
			public const int border_thin = 2131165287;
			
			// aapt resource value: 0x7f050068
			public const int bottom_button_container_height = 2131165288;
			
			// aapt resource value: 0x7f050069
			public const int bottom_button_height = 2131165289;
			
			// aapt resource value: 0x7f05006a
			public const int bottom_button_with_gradient = 2131165290;
			
			// aapt resource value: 0x7f05006b
			public const int bottom_control_button_elevation = 2131165291;
			
			// aapt resource value: 0x7f05006c
			public const int bottom_section_padding = 2131165292;
			
			// aapt resource value: 0x7f05006d
			public const int bottom_sheet_12_dimen = 2131165293;
			
			// aapt resource value: 0x7f05006e
			public const int browser_actions_context_menu_max_width = 2131165294;
			
			// aapt resource value: 0x7f05006f
			public const int browser_actions_context_menu_min_padding = 2131165295;
			
			// aapt resource value: 0x7f05007e
			public const int cardview_compat_inset_shadow = 2131165310;
			
			// aapt resource value: 0x7f05007f
			public const int cardview_default_elevation = 2131165311;
			
			// aapt resource value: 0x7f050080
			public const int cardview_default_radius = 2131165312;
			
			// aapt resource value: 0x7f050070
			public const int card_activity_overlap_heght = 2131165296;
			
			// aapt resource value: 0x7f050071
			public const int card_content_cadding = 2131165297;
			
			// aapt resource value: 0x7f050072
			public const int card_prise_instore_text_size = 2131165298;
			
			// aapt resource value: 0x7f050073
			public const int card_validation_header_text = 2131165299;
			
			// aapt resource value: 0x7f050074
			public const int card_view_content_padding_bottom = 2131165300;
			
			// aapt resource value: 0x7f050075
			public const int card_view_content_padding_left = 2131165301;
			
			// aapt resource value: 0x7f050076
			public const int card_view_content_padding_right = 2131165302;
			
			// aapt resource value: 0x7f050077
			public const int card_view_content_padding_top = 2131165303;
			
			// aapt resource value: 0x7f050078
			public const int card_view_corner_radius = 2131165304;
			
			// aapt resource value: 0x7f050079
			public const int card_view_customize_corner_radius = 2131165305;
			
			// aapt resource value: 0x7f05007a
			public const int card_view_elevation = 2131165306;
			
			// aapt resource value: 0x7f05007b
			public const int card_view_tiered_loyalty_height = 2131165307;
			
			// aapt resource value: 0x7f05007c
			public const int card_view_tiered_loyalty_padding = 2131165308;
			
			// aapt resource value: 0x7f05007d
			public const int card_view_tiered_loyalty_v2_height = 2131165309;
			
			// aapt resource value: 0x7f050081
			public const int colored_area_corner_radius = 2131165313;
			
			// aapt resource value: 0x7f050092
			public const int compat_button_inset_horizontal_material = 2131165330;
			
			// aapt resource value: 0x7f050093
			public const int compat_button_inset_vertical_material = 2131165331;
			
			// aapt resource value: 0x7f050094
			public const int compat_button_padding_horizontal_material = 2131165332;
			
			// aapt resource value: 0x7f050095
			public const int compat_button_padding_vertical_material = 2131165333;
			
			// aapt resource value: 0x7f050096
			public const int compat_control_corner_material = 2131165334;
			
			// aapt resource value: 0x7f050097
			public const int compat_notification_large_icon_max_height = 2131165335;
			
			// aapt resource value: 0x7f050098
			public const int compat_notification_large_icon_max_width = 2131165336;
			
			// aapt resource value: 0x7f050082
			public const int com_facebook_auth_dialog_corner_radius = 2131165314;
			
			// aapt resource value: 0x7f050083
			public const int com_facebook_auth_dialog_corner_radius_oversized = 2131165315;
			
			// aapt resource value: 0x7f050084
			public const int com_facebook_button_corner_radius = 2131165316;
			
			// aapt resource value: 0x7f050085
			public const int com_facebook_button_login_corner_radius = 2131165317;
			
			// aapt resource value: 0x7f050086
			public const int com_facebook_likeboxcountview_border_radius = 2131165318;
			
			// aapt resource value: 0x7f050087
			public const int com_facebook_likeboxcountview_border_width = 2131165319;
			
			// aapt resource value: 0x7f050088
			public const int com_facebook_likeboxcountview_caret_height = 2131165320;
			
			// aapt resource value: 0x7f050089
			public const int com_facebook_likeboxcountview_caret_width = 2131165321;
			
			// aapt resource value: 0x7f05008a
			public const int com_facebook_likeboxcountview_text_padding = 2131165322;
			
			// aapt resource value: 0x7f05008b
			public const int com_facebook_likeboxcountview_text_size = 2131165323;
			
			// aapt resource value: 0x7f05008c
			public const int com_facebook_likeview_edge_padding = 2131165324;
			
			// aapt resource value: 0x7f05008d
			public const int com_facebook_likeview_internal_padding = 2131165325;
			
			// aapt resource value: 0x7f05008e
			public const int com_facebook_likeview_text_size = 2131165326;
			
			// aapt resource value: 0x7f05008f
			public const int com_facebook_profilepictureview_preset_size_large = 2131165327;
			
			// aapt resource value: 0x7f050090
			public const int com_facebook_profilepictureview_preset_size_normal = 2131165328;
			
			// aapt resource value: 0x7f050091
			public const int com_facebook_profilepictureview_preset_size_small = 2131165329;
			
			// aapt resource value: 0x7f050099
			public const int current_tier_icon_height = 2131165337;
			
			// aapt resource value: 0x7f05009a
			public const int custom_section_bottom_padding = 2131165338;
			
			// aapt resource value: 0x7f05009b
			public const int custom_shadow_padding = 2131165339;
			
			// aapt resource value: 0x7f05009d
			public const int default_card_text_height = 2131165341;
			
			// aapt resource value: 0x7f05009e
			public const int default_radius_circle = 2131165342;
			
			// aapt resource value: 0x7f05009c
			public const int def_drawer_elevation = 2131165340;
			
			// aapt resource value: 0x7f05009f
			public const int design_appbar_elevation = 2131165343;
			
			// aapt resource value: 0x7f0500a0
			public const int design_bottom_navigation_active_item_max_width = 2131165344;
			
			// aapt resource value: 0x7f0500a1
			public const int design_bottom_navigation_active_item_min_width = 2131165345;
			
			// aapt resource value: 0x7f0500a2
			public const int design_bottom_navigation_active_text_size = 2131165346;
			
			// aapt resource value: 0x7f0500a3
			public const int design_bottom_navigation_elevation = 2131165347;
			
			// aapt resource value: 0x7f0500a4
			public const int design_bottom_navigation_height = 2131165348;
			
			// aapt resource value: 0x7f0500a5
			public const int design_bottom_navigation_icon_size = 2131165349;
			
			// aapt resource value: 0x7f0500a6
			public const int design_bottom_navigation_item_max_width = 2131165350;
			
			// aapt resource value: 0x7f0500a7
			public const int design_bottom_navigation_item_min_width = 2131165351;
			
			// aapt resource value: 0x7f0500a8
			public const int design_bottom_navigation_margin = 2131165352;
			
			// aapt resource value: 0x7f0500a9
			public const int design_bottom_navigation_shadow_height = 2131165353;
			
			// aapt resource value: 0x7f0500aa
			public const int design_bottom_navigation_text_size = 2131165354;
			
			// aapt resource value: 0x7f0500ab
			public const int design_bottom_sheet_modal_elevation = 2131165355;
			
			// aapt resource value: 0x7f0500ac
			public const int design_bottom_sheet_peek_height_min = 2131165356;
			
			// aapt resource value: 0x7f0500ad
			public const int design_fab_border_width = 2131165357;
			
			// aapt resource value: 0x7f0500ae
			public const int design_fab_elevation = 2131165358;
			
			// aapt resource value: 0x7f0500af
			public const int design_fab_image_size = 2131165359;
			
			// aapt resource value: 0x7f0500b0
			public const int design_fab_size_mini = 2131165360;
			
			// aapt resource value: 0x7f0500b1
			public const int design_fab_size_normal = 2131165361;
			
			// aapt resource value: 0x7f0500b2
			public const int design_fab_translation_z_hovered_focused = 2131165362;
			
			// aapt resource value: 0x7f0500b3
			public const int design_fab_translation_z_pressed = 2131165363;
			
			// aapt resource value: 0x7f0500b4
			public const int design_navigation_elevation = 2131165364;
			
			// aapt resource value: 0x7f0500b5
			public const int design_navigation_icon_padding = 2131165365;
			
			// aapt resource value: 0x7f0500b6
			public const int design_navigation_icon_size = 2131165366;
			
			// aapt resource value: 0x7f0500b7
			public const int design_navigation_item_horizontal_padding = 2131165367;
			
			// aapt resource value: 0x7f0500b8
			public const int design_navigation_item_icon_padding = 2131165368;
			
			// aapt resource value: 0x7f0500b9
			public const int design_navigation_max_width = 2131165369;
			
			// aapt resource value: 0x7f0500ba
			public const int design_navigation_padding_bottom = 2131165370;
			
			// aapt resource value: 0x7f0500bb
			public const int design_navigation_separator_vertical_padding = 2131165371;
			
			// aapt resource value: 0x7f0500bc
			public const int design_snackbar_action_inline_max_width = 2131165372;
			
			// aapt resource value: 0x7f0500bd
			public const int design_snackbar_background_corner_radius = 2131165373;
			
			// aapt resource value: 0x7f0500be
			public const int design_snackbar_elevation = 2131165374;
			
			// aapt resource value: 0x7f0500bf
			public const int design_snackbar_extra_spacing_horizontal = 2131165375;
			
			// aapt resource value: 0x7f0500c0
			public const int design_snackbar_max_width = 2131165376;
			
			// aapt resource value: 0x7f0500c1
			public const int design_snackbar_min_width = 2131165377;
			
			// aapt resource value: 0x7f0500c2
			public const int design_snackbar_padding_horizontal = 2131165378;
			
			// aapt resource value: 0x7f0500c3
			public const int design_snackbar_padding_vertical = 2131165379;
			
			// aapt resource value: 0x7f0500c4
			public const int design_snackbar_padding_vertical_2lines = 2131165380;
			
			// aapt resource value: 0x7f0500c5
			public const int design_snackbar_text_size = 2131165381;
			
			// aapt resource value: 0x7f0500c6
			public const int design_tab_max_width = 2131165382;
			
			// aapt resource value: 0x7f0500c7
			public const int design_tab_scrollable_min_width = 2131165383;
			
			// aapt resource value: 0x7f0500c8
			public const int design_tab_text_size = 2131165384;
			
			// aapt resource value: 0x7f0500c9
			public const int design_tab_text_size_2line = 2131165385;
			
			// aapt resource value: 0x7f0500ca
			public const int design_textinput_caption_translate_y = 2131165386;
			
			// aapt resource value: 0x7f0500cb
			public const int dialog_header_text_size = 2131165387;
			
			// aapt resource value: 0x7f0500cc
			public const int dialog_window_margin = 2131165388;
			
			// aapt resource value: 0x7f0500cd
			public const int disabled_alpha_material_dark = 2131165389;
			
			// aapt resource value: 0x7f0500ce
			public const int disabled_alpha_material_light = 2131165390;
			
			// aapt resource value: 0x7f0500cf
			public const int do_card_text_height = 2131165391;
			
			// aapt resource value: 0x7f0500d0
			public const int do_cart_price_size = 2131165392;
			
			// aapt resource value: 0x7f0500d1
			public const int do_hint_button_size = 2131165393;
			
			// aapt resource value: 0x7f0500d2
			public const int do_hint_description_size = 2131165394;
			
			// aapt resource value: 0x7f0500d3
			public const int do_item_position_description_max_height = 2131165395;
			
			// aapt resource value: 0x7f0500d4
			public const int do_success_screen_horizontal_margin = 2131165396;
			
			// aapt resource value: 0x7f0500d5
			public const int drawable_left_padding_button = 2131165397;
			
			// aapt resource value: 0x7f0500d6
			public const int fab_margin_right = 2131165398;
			
			// aapt resource value: 0x7f0500d7
			public const int fastscroll_default_thickness = 2131165399;
			
			// aapt resource value: 0x7f0500d8
			public const int fastscroll_margin = 2131165400;
			
			// aapt resource value: 0x7f0500d9
			public const int fastscroll_minimum_range = 2131165401;
			
			// aapt resource value: 0x7f0500da
			public const int general_line_height = 2131165402;
			
			// aapt resource value: 0x7f0500db
			public const int gradient_description_container_height = 2131165403;
			
			// aapt resource value: 0x7f0500dc
			public const int gradient_height = 2131165404;
			
			// aapt resource value: 0x7f0500dd
			public const int greeting_toolbar_height = 2131165405;
			
			// aapt resource value: 0x7f0500de
			public const int h1_text_size = 2131165406;
			
			// aapt resource value: 0x7f0500df
			public const int h2_text_size = 2131165407;
			
			// aapt resource value: 0x7f0500e0
			public const int h3_text_size = 2131165408;
			
			// aapt resource value: 0x7f0500e1
			public const int h4_text_size = 2131165409;
			
			// aapt resource value: 0x7f0500e2
			public const int h5_text_size = 2131165410;
			
			// aapt resource value: 0x7f0500e3
			public const int h6_dimen_jordan_size = 2131165411;
			
			// aapt resource value: 0x7f0500e4
			public const int h6_text_size = 2131165412;
			
			// aapt resource value: 0x7f0500e5
			public const int header_icon_size = 2131165413;
			
			// aapt resource value: 0x7f0500e6
			public const int header_text_line_spacing = 2131165414;
			
			// aapt resource value: 0x7f0500e7
			public const int header_text_size = 2131165415;
			
			// aapt resource value: 0x7f0500e8
			public const int highlight_alpha_material_colored = 2131165416;
			
			// aapt resource value: 0x7f0500e9
			public const int highlight_alpha_material_dark = 2131165417;
			
			// aapt resource value: 0x7f0500ea
			public const int highlight_alpha_material_light = 2131165418;
			
			// aapt resource value: 0x7f0500eb
			public const int hint_alpha_material_dark = 2131165419;
			
			// aapt resource value: 0x7f0500ec
			public const int hint_alpha_material_light = 2131165420;
			
			// aapt resource value: 0x7f0500ed
			public const int hint_pressed_alpha_material_dark = 2131165421;
			
			// aapt resource value: 0x7f0500ee
			public const int hint_pressed_alpha_material_light = 2131165422;
			
			// aapt resource value: 0x7f0500ef
			public const int image_behavior_finalHeight = 2131165423;
			
			// aapt resource value: 0x7f0500f0
			public const int image_behavior_finalXPadding = 2131165424;
			
			// aapt resource value: 0x7f0500f1
			public const int image_behavior_finalYPosition = 2131165425;
			
			// aapt resource value: 0x7f0500f2
			public const int info_screen_networks_icon_size = 2131165426;
			
			// aapt resource value: 0x7f0500f3
			public const int input_sum_cell_height = 2131165427;
			
			// aapt resource value: 0x7f0500f4
			public const int input_sum_input_height = 2131165428;
			
			// aapt resource value: 0x7f0500f5
			public const int input_sum_instructions_keyboard = 2131165429;
			
			// aapt resource value: 0x7f0500f6
			public const int invite_button_height = 2131165430;
			
			// aapt resource value: 0x7f0500f7
			public const int invite_button_shift = 2131165431;
			
			// aapt resource value: 0x7f0500f8
			public const int invite_button_shift_direct = 2131165432;
			
			// aapt resource value: 0x7f0500f9
			public const int item_touch_helper_max_drag_scroll_per_frame = 2131165433;
			
			// aapt resource value: 0x7f0500fa
			public const int item_touch_helper_swipe_escape_max_velocity = 2131165434;
			
			// aapt resource value: 0x7f0500fb
			public const int item_touch_helper_swipe_escape_velocity = 2131165435;
			
			// aapt resource value: 0x7f0500fc
			public const int label_badge_height = 2131165436;
			
			// aapt resource value: 0x7f0500fd
			public const int login_button_corner = 2131165437;
			
			// aapt resource value: 0x7f0500fe
			public const int lp_date_picker_day = 2131165438;
			
			// aapt resource value: 0x7f0500ff
			public const int lp_date_picker_height = 2131165439;
			
			// aapt resource value: 0x7f050100
			public const int lp_date_picker_item_height = 2131165440;
			
			// aapt resource value: 0x7f050101
			public const int lp_date_picker_month = 2131165441;
			
			// aapt resource value: 0x7f050102
			public const int lp_date_picker_width = 2131165442;
			
			// aapt resource value: 0x7f050103
			public const int lp_date_picker_year = 2131165443;
			
			// aapt resource value: 0x7f050104
			public const int main_screen_card_height = 2131165444;
			
			// aapt resource value: 0x7f050105
			public const int main_screen_offset_for_hint = 2131165445;
			
			// aapt resource value: 0x7f050106
			public const int main_screen_section_column_width = 2131165446;
			
			// aapt resource value: 0x7f050107
			public const int main_screen_special_card_height = 2131165447;
			
			// aapt resource value: 0x7f050108
			public const int main_screen_special_card_image_width = 2131165448;
			
			// aapt resource value: 0x7f050109
			public const int material_horizontal_margin = 2131165449;
			
			// aapt resource value: 0x7f05010a
			public const int min_ada_height = 2131165450;
			
			// aapt resource value: 0x7f05010b
			public const int min_ada_width = 2131165451;
			
			// aapt resource value: 0x7f05010c
			public const int mtrl_bottomappbar_fabOffsetEndMode = 2131165452;
			
			// aapt resource value: 0x7f05010d
			public const int mtrl_bottomappbar_fab_cradle_margin = 2131165453;
			
			// aapt resource value: 0x7f05010e
			public const int mtrl_bottomappbar_fab_cradle_rounded_corner_radius = 2131165454;
			
			// aapt resource value: 0x7f05010f
			public const int mtrl_bottomappbar_fab_cradle_vertical_offset = 2131165455;
			
			// aapt resource value: 0x7f050110
			public const int mtrl_bottomappbar_height = 2131165456;
			
			// aapt resource value: 0x7f050111
			public const int mtrl_btn_corner_radius = 2131165457;
			
			// aapt resource value: 0x7f050112
			public const int mtrl_btn_dialog_btn_min_width = 2131165458;
			
			// aapt resource value: 0x7f050113
			public const int mtrl_btn_disabled_elevation = 2131165459;
			
			// aapt resource value: 0x7f050114
			public const int mtrl_btn_disabled_z = 2131165460;
			
			// aapt resource value: 0x7f050115
			public const int mtrl_btn_elevation = 2131165461;
			
			// aapt resource value: 0x7f050116
			public const int mtrl_btn_focused_z = 2131165462;
			
			// aapt resource value: 0x7f050117
			public const int mtrl_btn_hovered_z = 2131165463;
			
			// aapt resource value: 0x7f050118
			public const int mtrl_btn_icon_btn_padding_left = 2131165464;
			
			// aapt resource value: 0x7f050119
			public const int mtrl_btn_icon_padding = 2131165465;
			
			// aapt resource value: 0x7f05011a
			public const int mtrl_btn_inset = 2131165466;
			
			// aapt resource value: 0x7f05011b
			public const int mtrl_btn_letter_spacing = 2131165467;
			
			// aapt resource value: 0x7f05011c
			public const int mtrl_btn_padding_bottom = 2131165468;
			
			// aapt resource value: 0x7f05011d
			public const int mtrl_btn_padding_left = 2131165469;
			
			// aapt resource value: 0x7f05011e
			public const int mtrl_btn_padding_right = 2131165470;
			
			// aapt resource value: 0x7f05011f
			public const int mtrl_btn_padding_top = 2131165471;
			
			// aapt resource value: 0x7f050120
			public const int mtrl_btn_pressed_z = 2131165472;
			
			// aapt resource value: 0x7f050121
			public const int mtrl_btn_stroke_size = 2131165473;
			
			// aapt resource value: 0x7f050122
			public const int mtrl_btn_text_btn_icon_padding = 2131165474;
			
			// aapt resource value: 0x7f050123
			public const int mtrl_btn_text_btn_padding_left = 2131165475;
			
			// aapt resource value: 0x7f050124
			public const int mtrl_btn_text_btn_padding_right = 2131165476;
			
			// aapt resource value: 0x7f050125
			public const int mtrl_btn_text_size = 2131165477;
			
			// aapt resource value: 0x7f050126
			public const int mtrl_btn_z = 2131165478;
			
			// aapt resource value: 0x7f050127
			public const int mtrl_card_elevation = 2131165479;
			
			// aapt resource value: 0x7f050128
			public const int mtrl_card_spacing = 2131165480;
			
			// aapt resource value: 0x7f050129
			public const int mtrl_chip_pressed_translation_z = 2131165481;
			
			// aapt resource value: 0x7f05012a
			public const int mtrl_chip_text_size = 2131165482;
			
			// aapt resource value: 0x7f05012b
			public const int mtrl_fab_elevation = 2131165483;
			
			// aapt resource value: 0x7f05012c
			public const int mtrl_fab_translation_z_hovered_focused = 2131165484;
			
			// aapt resource value: 0x7f05012d
			public const int mtrl_fab_translation_z_pressed = 2131165485;
			
			// aapt resource value: 0x7f05012e
			public const int mtrl_navigation_elevation = 2131165486;
			
			// aapt resource value: 0x7f05012f
			public const int mtrl_navigation_item_horizontal_padding = 2131165487;
			
			// aapt resource value: 0x7f050130
			public const int mtrl_navigation_item_icon_padding = 2131165488;
			
			// aapt resource value: 0x7f050131
			public const int mtrl_snackbar_background_corner_radius = 2131165489;
			
			// aapt resource value: 0x7f050132
			public const int mtrl_snackbar_margin = 2131165490;
			
			// aapt resource value: 0x7f050133
			public const int mtrl_textinput_box_bottom_offset = 2131165491;
			
			// aapt resource value: 0x7f050134
			public const int mtrl_textinput_box_corner_radius_medium = 2131165492;
			
			// aapt resource value: 0x7f050135
			public const int mtrl_textinput_box_corner_radius_small = 2131165493;
			
			// aapt resource value: 0x7f050136
			public const int mtrl_textinput_box_label_cutout_padding = 2131165494;
			
			// aapt resource value: 0x7f050137
			public const int mtrl_textinput_box_padding_end = 2131165495;
			
			// aapt resource value: 0x7f050138
			public const int mtrl_textinput_box_stroke_width_default = 2131165496;
			
			// aapt resource value: 0x7f050139
			public const int mtrl_textinput_box_stroke_width_focused = 2131165497;
			
			// aapt resource value: 0x7f05013a
			public const int mtrl_textinput_outline_box_expanded_padding = 2131165498;
			
			// aapt resource value: 0x7f05013b
			public const int mtrl_toolbar_default_height = 2131165499;
			
			// aapt resource value: 0x7f05013c
			public const int native_forms_item_height = 2131165500;
			
			// aapt resource value: 0x7f05013e
			public const int navigation_buttons_block_height = 2131165502;
			
			// aapt resource value: 0x7f05013f
			public const int navigation_buttons_block_height_wide = 2131165503;
			
			// aapt resource value: 0x7f050140
			public const int navigation_drawer_width = 2131165504;
			
			// aapt resource value: 0x7f05013d
			public const int nav_drawer_padding = 2131165501;
			
			// aapt resource value: 0x7f050141
			public const int notification_action_icon_size = 2131165505;
			
			// aapt resource value: 0x7f050142
			public const int notification_action_text_size = 2131165506;
			
			// aapt resource value: 0x7f050143
			public const int notification_big_circle_margin = 2131165507;
			
			// aapt resource value: 0x7f050144
			public const int notification_content_margin_start = 2131165508;
			
			// aapt resource value: 0x7f050145
			public const int notification_large_icon_height = 2131165509;
			
			// aapt resource value: 0x7f050146
			public const int notification_large_icon_width = 2131165510;
			
			// aapt resource value: 0x7f050147
			public const int notification_main_column_padding_top = 2131165511;
			
			// aapt resource value: 0x7f050148
			public const int notification_media_narrow_margin = 2131165512;
			
			// aapt resource value: 0x7f050149
			public const int notification_right_icon_size = 2131165513;
			
			// aapt resource value: 0x7f05014a
			public const int notification_right_side_padding_top = 2131165514;
			
			// aapt resource value: 0x7f05014b
			public const int notification_small_icon_background_padding = 2131165515;
			
			// aapt resource value: 0x7f05014c
			public const int notification_small_icon_size_as_large = 2131165516;
			
			// aapt resource value: 0x7f05014d
			public const int notification_subtext_size = 2131165517;
			
			// aapt resource value: 0x7f05014e
			public const int notification_top_pad = 2131165518;
			
			// aapt resource value: 0x7f05014f
			public const int notification_top_pad_large_text = 2131165519;
			
			// aapt resource value: 0x7f050150
			public const int ot_status_view_width = 2131165520;
			
			// aapt resource value: 0x7f050151
			public const int padding_above_bottom_button = 2131165521;
			
			// aapt resource value: 0x7f050152
			public const int page_indicator_height = 2131165522;
			
			// aapt resource value: 0x7f050153
			public const int payment_card_icon = 2131165523;
			
			// aapt resource value: 0x7f050154
			public const int payment_card_icon_margin = 2131165524;
			
			// aapt resource value: 0x7f050155
			public const int payment_edit_sum_margin_top = 2131165525;
			
			// aapt resource value: 0x7f050156
			public const int payment_icon_padding = 2131165526;
			
			// aapt resource value: 0x7f050157
			public const int payment_list_item_height = 2131165527;
			
			// aapt resource value: 0x7f050158
			public const int payment_list_item_image_size = 2131165528;
			
			// aapt resource value: 0x7f050159
			public const int price_view_left_margin = 2131165529;
			
			// aapt resource value: 0x7f05015a
			public const int price_view_vertical_margin = 2131165530;
			
			// aapt resource value: 0x7f05015b
			public const int profile_image_margin_top = 2131165531;
			
			// aapt resource value: 0x7f05015d
			public const int promocode_base_size = 2131165533;
			
			// aapt resource value: 0x7f05015e
			public const int promocode_larger_size = 2131165534;
			
			// aapt resource value: 0x7f05015c
			public const int promo_code_qr_size = 2131165532;
			
			// aapt resource value: 0x7f05015f
			public const int qr_code_bottom_padding = 2131165535;
			
			// aapt resource value: 0x7f050160
			public const int qr_code_digital_content_padding = 2131165536;
			
			// aapt resource value: 0x7f050161
			public const int qr_code_digital_size = 2131165537;
			
			// aapt resource value: 0x7f050162
			public const int qr_code_loyalty_size = 2131165538;
			
			// aapt resource value: 0x7f050163
			public const int qr_code_padding = 2131165539;
			
			// aapt resource value: 0x7f050164
			public const int qr_code_size = 2131165540;
			
			// aapt resource value: 0x7f050165
			public const int quick_add_controllers_size = 2131165541;
			
			// aapt resource value: 0x7f050166
			public const int radio_button_drawble_left_padding = 2131165542;
			
			// aapt resource value: 0x7f050167
			public const int radio_button_left_padding = 2131165543;
			
			// aapt resource value: 0x7f050168
			public const int radius_page_indicator_main_screen_slideshow = 2131165544;
			
			// aapt resource value: 0x7f050169
			public const int sidebar_padding_top = 2131165545;
			
			// aapt resource value: 0x7f05016a
			public const int small_slide_image_margin = 2131165546;
			
			// aapt resource value: 0x7f05016b
			public const int special_delivery_view_horizontal_padding = 2131165547;
			
			// aapt resource value: 0x7f05016c
			public const int special_delivery_view_top_padding_for_card = 2131165548;
			
			// aapt resource value: 0x7f05016d
			public const int special_delivery_view_top_padding_for_order_info = 2131165549;
			
			// aapt resource value: 0x7f05016e
			public const int subsection_height = 2131165550;
			
			// aapt resource value: 0x7f05016f
			public const int tiered_loyalty_progressbar_corner_radius = 2131165551;
			
			// aapt resource value: 0x7f050170
			public const int tooltip_corner_radius = 2131165552;
			
			// aapt resource value: 0x7f050171
			public const int tooltip_horizontal_padding = 2131165553;
			
			// aapt resource value: 0x7f050172
			public const int tooltip_margin = 2131165554;
			
			// aapt resource value: 0x7f050173
			public const int tooltip_precise_anchor_extra_offset = 2131165555;
			
			// aapt resource value: 0x7f050174
			public const int tooltip_precise_anchor_threshold = 2131165556;
			
			// aapt resource value: 0x7f050175
			public const int tooltip_vertical_padding = 2131165557;
			
			// aapt resource value: 0x7f050176
			public const int tooltip_y_offset_non_touch = 2131165558;
			
			// aapt resource value: 0x7f050177
			public const int tooltip_y_offset_touch = 2131165559;
			
			// aapt resource value: 0x7f050178
			public const int trigger_title_height = 2131165560;
			
			// aapt resource value: 0x7f050179
			public const int trigger_username_height = 2131165561;
			
			// aapt resource value: 0x7f05017a
			public const int user_info_header_text_height = 2131165562;
			
			// aapt resource value: 0x7f05017b
			public const int user_info_header_title_height = 2131165563;
			
			// aapt resource value: 0x7f05017c
			public const int user_info_image_border_width = 2131165564;
			
			// aapt resource value: 0x7f05017d
			public const int user_info_image_bottom_maring = 2131165565;
			
			// aapt resource value: 0x7f05017e
			public const int user_info_image_size = 2131165566;
			
			// aapt resource value: 0x7f05017f
			public const int user_info_scrim_trigger = 2131165567;
			
			// aapt resource value: 0x7f050180
			public const int user_info_title_bottom_margin = 2131165568;
			
			// aapt resource value: 0x7f050181
			public const int vertical_padding_focus_on_field = 2131165569;
			
			// aapt resource value: 0x7f050182
			public const int vertical_padding_native_text_input = 2131165570;
			
			// aapt resource value: 0x7f050183
			public const int widgets_negative_margin = 2131165571;
			
			// aapt resource value: 0x7f050184
			public const int widgets_positive_margin = 2131165572;
			
			// aapt resource value: 0x7f050185
			public const int zero_dp = 2131165573;
			
			static Dimension() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Dimension() {
			}
		}
	}
}
#pragma warning restore 1591
