#pragma warning disable 1591

namespace TorriDor.Droid
{
  public partial class Resource
  {
    public partial class Style
    {
      
      public const int AlertDialog_AppCompat = 2131755008;
      
      public const int AlertDialog_AppCompat_Light = 2131755009;
      
      public const int Animation_AppCompat_Dialog = 2131755010;
      
      public const int Animation_AppCompat_DropDownUp = 2131755011;
      
      public const int Animation_AppCompat_Tooltip = 2131755012;
      
      public const int Animation_Design_BottomSheetDialog = 2131755013;
      
      public const int Base_AlertDialog_AppCompat = 2131755014;
      
      public const int Base_AlertDialog_AppCompat_Light = 2131755015;
      
      public const int Base_Animation_AppCompat_Dialog = 2131755016;
      
      public const int Base_Animation_AppCompat_DropDownUp = 2131755017;
      
      public const int Base_Animation_AppCompat_Tooltip = 2131755018;
      
      public const int Base_CardView = 2131755019;
      
      public const int Base_DialogWindowTitleBackground_AppCompat = 2131755021;
      
      public const int Base_DialogWindowTitle_AppCompat = 2131755020;
      
      public const int Base_TextAppearance_AppCompat = 2131755022;
      
      public const int Base_TextAppearance_AppCompat_Body1 = 2131755023;
      
      public const int Base_TextAppearance_AppCompat_Body2 = 2131755024;
      
      public const int Base_TextAppearance_AppCompat_Button = 2131755025;
      
      public const int Base_TextAppearance_AppCompat_Caption = 2131755026;
      
      public const int Base_TextAppearance_AppCompat_Display1 = 2131755027;
      
      public const int Base_TextAppearance_AppCompat_Display2 = 2131755028;
      
      public const int Base_TextAppearance_AppCompat_Display3 = 2131755029;
      
      public const int Base_TextAppearance_AppCompat_Display4 = 2131755030;
      
      public const int Base_TextAppearance_AppCompat_Headline = 2131755031;
      
      public const int Base_TextAppearance_AppCompat_Inverse = 2131755032;
      
      public const int Base_TextAppearance_AppCompat_Large = 2131755033;
      
      public const int Base_TextAppearance_AppCompat_Large_Inverse = 2131755034;
      
      public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131755035;
      
      public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131755036;
      
      public const int Base_TextAppearance_AppCompat_Medium = 2131755037;
      
      public const int Base_TextAppearance_AppCompat_Medium_Inverse = 2131755038;
      
      public const int Base_TextAppearance_AppCompat_Menu = 2131755039;
      
      public const int Base_TextAppearance_AppCompat_SearchResult = 2131755040;
      
      public const int Base_TextAppearance_AppCompat_SearchResult_Subtitle = 2131755041;
      
      public const int Base_TextAppearance_AppCompat_SearchResult_Title = 2131755042;
      
      public const int Base_TextAppearance_AppCompat_Small = 2131755043;
      
      public const int Base_TextAppearance_AppCompat_Small_Inverse = 2131755044;
      
      public const int Base_TextAppearance_AppCompat_Subhead = 2131755045;
      
      public const int Base_TextAppearance_AppCompat_Subhead_Inverse = 2131755046;
      
      public const int Base_TextAppearance_AppCompat_Title = 2131755047;
      
      public const int Base_TextAppearance_AppCompat_Title_Inverse = 2131755048;
      
      public const int Base_TextAppearance_AppCompat_Tooltip = 2131755049;
      
      public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131755050;
      
      public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131755051;
      
      public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131755052;
      
      public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title = 2131755053;
      
      public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131755054;
      
      public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131755055;
      
      public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Title = 2131755056;
      
      public const int Base_TextAppearance_AppCompat_Widget_Button = 2131755057;
      
      public const int Base_TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2131755058;
      
      public const int Base_TextAppearance_AppCompat_Widget_Button_Colored = 2131755059;
      
      public const int Base_TextAppearance_AppCompat_Widget_Button_Inverse = 2131755060;
      
      public const int Base_TextAppearance_AppCompat_Widget_DropDownItem = 2131755061;
      
      public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Header = 2131755062;
      
      public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131755063;
      
      public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131755064;
      
      public const int Base_TextAppearance_AppCompat_Widget_Switch = 2131755065;
      
      public const int Base_TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131755066;
      
      public const int Base_TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131755067;
      
      public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131755068;
      
      public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Title = 2131755069;
      
      public const int Base_ThemeOverlay_AppCompat = 2131755101;
      
      public const int Base_ThemeOverlay_AppCompat_ActionBar = 2131755102;
      
      public const int Base_ThemeOverlay_AppCompat_Dark = 2131755103;
      
      public const int Base_ThemeOverlay_AppCompat_Dark_ActionBar = 2131755104;
      
      public const int Base_ThemeOverlay_AppCompat_Dialog = 2131755105;
      
      public const int Base_ThemeOverlay_AppCompat_Dialog_Alert = 2131755106;
      
      public const int Base_ThemeOverlay_AppCompat_Light = 2131755107;
      
      public const int Base_ThemeOverlay_MaterialComponents_Dialog = 2131755108;
      
      public const int Base_ThemeOverlay_MaterialComponents_Dialog_Alert = 2131755109;
      
      public const int Base_Theme_AppCompat = 2131755070;
      
      public const int Base_Theme_AppCompat_CompactMenu = 2131755071;
      
      public const int Base_Theme_AppCompat_Dialog = 2131755072;
      
      public const int Base_Theme_AppCompat_DialogWhenLarge = 2131755076;
      
      public const int Base_Theme_AppCompat_Dialog_Alert = 2131755073;
      
      public const int Base_Theme_AppCompat_Dialog_FixedSize = 2131755074;
      
      public const int Base_Theme_AppCompat_Dialog_MinWidth = 2131755075;
      
      public const int Base_Theme_AppCompat_Light = 2131755077;
      
      public const int Base_Theme_AppCompat_Light_DarkActionBar = 2131755078;
      
      public const int Base_Theme_AppCompat_Light_Dialog = 2131755079;
      
      public const int Base_Theme_AppCompat_Light_DialogWhenLarge = 2131755083;
      
      public const int Base_Theme_AppCompat_Light_Dialog_Alert = 2131755080;
      
      public const int Base_Theme_AppCompat_Light_Dialog_FixedSize = 2131755081;
      
      public const int Base_Theme_AppCompat_Light_Dialog_MinWidth = 2131755082;
      
      public const int Base_Theme_MaterialComponents = 2131755084;
      
      public const int Base_Theme_MaterialComponents_Bridge = 2131755085;
      
      public const int Base_Theme_MaterialComponents_CompactMenu = 2131755086;
      
      public const int Base_Theme_MaterialComponents_Dialog = 2131755087;
      
      public const int Base_Theme_MaterialComponents_DialogWhenLarge = 2131755091;
      
      public const int Base_Theme_MaterialComponents_Dialog_Alert = 2131755088;
      
      public const int Base_Theme_MaterialComponents_Dialog_FixedSize = 2131755089;
      
      public const int Base_Theme_MaterialComponents_Dialog_MinWidth = 2131755090;
      
      public const int Base_Theme_MaterialComponents_Light = 2131755092;
      
      public const int Base_Theme_MaterialComponents_Light_Bridge = 2131755093;
      
      public const int Base_Theme_MaterialComponents_Light_DarkActionBar = 2131755094;
      
      public const int Base_Theme_MaterialComponents_Light_DarkActionBar_Bridge = 2131755095;
      
      public const int Base_Theme_MaterialComponents_Light_Dialog = 2131755096;
      
      public const int Base_Theme_MaterialComponents_Light_DialogWhenLarge = 2131755100;
      
      public const int Base_Theme_MaterialComponents_Light_Dialog_Alert = 2131755097;
      
      public const int Base_Theme_MaterialComponents_Light_Dialog_FixedSize = 2131755098;
      
      public const int Base_Theme_MaterialComponents_Light_Dialog_MinWidth = 2131755099;
      
      public const int Base_V14_ThemeOverlay_MaterialComponents_Dialog = 2131755117;
      
      public const int Base_V14_ThemeOverlay_MaterialComponents_Dialog_Alert = 2131755118;
      
      public const int Base_V14_Theme_MaterialComponents = 2131755110;
      
      public const int Base_V14_Theme_MaterialComponents_Bridge = 2131755111;
      
      public const int Base_V14_Theme_MaterialComponents_Dialog = 2131755112;
      
      public const int Base_V14_Theme_MaterialComponents_Light = 2131755113;
      
      public const int Base_V14_Theme_MaterialComponents_Light_Bridge = 2131755114;
      
      public const int Base_V14_Theme_MaterialComponents_Light_DarkActionBar_Bridge = 2131755115;
      
      public const int Base_V14_Theme_MaterialComponents_Light_Dialog = 2131755116;
      
      public const int Base_V21_ThemeOverlay_AppCompat_Dialog = 2131755123;
      
      public const int Base_V21_Theme_AppCompat = 2131755119;
      
      public const int Base_V21_Theme_AppCompat_Dialog = 2131755120;
      
      public const int Base_V21_Theme_AppCompat_Light = 2131755121;
      
      public const int Base_V21_Theme_AppCompat_Light_Dialog = 2131755122;
      
      public const int Base_V22_Theme_AppCompat = 2131755124;
      
      public const int Base_V22_Theme_AppCompat_Light = 2131755125;
      
      public const int Base_V23_Theme_AppCompat = 2131755126;
      
      public const int Base_V23_Theme_AppCompat_Light = 2131755127;
      
      public const int Base_V26_Theme_AppCompat = 2131755128;
      
      public const int Base_V26_Theme_AppCompat_Light = 2131755129;
      
      public const int Base_V26_Widget_AppCompat_Toolbar = 2131755130;
      
      public const int Base_V28_Theme_AppCompat = 2131755131;
      
      public const int Base_V28_Theme_AppCompat_Light = 2131755132;
      
      public const int Base_V7_ThemeOverlay_AppCompat_Dialog = 2131755137;
      
      public const int Base_V7_Theme_AppCompat = 2131755133;
      
      public const int Base_V7_Theme_AppCompat_Dialog = 2131755134;
      
      public const int Base_V7_Theme_AppCompat_Light = 2131755135;
      
      public const int Base_V7_Theme_AppCompat_Light_Dialog = 2131755136;
      
      public const int Base_V7_Widget_AppCompat_AutoCompleteTextView = 2131755138;
      
      public const int Base_V7_Widget_AppCompat_EditText = 2131755139;
      
      public const int Base_V7_Widget_AppCompat_Toolbar = 2131755140;
      
      public const int Base_Widget_AppCompat_ActionBar = 2131755141;
      
      public const int Base_Widget_AppCompat_ActionBar_Solid = 2131755142;
      
      public const int Base_Widget_AppCompat_ActionBar_TabBar = 2131755143;
      
      public const int Base_Widget_AppCompat_ActionBar_TabText = 2131755144;
      
      public const int Base_Widget_AppCompat_ActionBar_TabView = 2131755145;
      
      public const int Base_Widget_AppCompat_ActionButton = 2131755146;
      
      public const int Base_Widget_AppCompat_ActionButton_CloseMode = 2131755147;
      
      public const int Base_Widget_AppCompat_ActionButton_Overflow = 2131755148;
      
      public const int Base_Widget_AppCompat_ActionMode = 2131755149;
      
      public const int Base_Widget_AppCompat_ActivityChooserView = 2131755150;
      
      public const int Base_Widget_AppCompat_AutoCompleteTextView = 2131755151;
      
      public const int Base_Widget_AppCompat_Button = 2131755152;
      
      public const int Base_Widget_AppCompat_ButtonBar = 2131755158;
      
      public const int Base_Widget_AppCompat_ButtonBar_AlertDialog = 2131755159;
      
      public const int Base_Widget_AppCompat_Button_Borderless = 2131755153;
      
      public const int Base_Widget_AppCompat_Button_Borderless_Colored = 2131755154;
      
      public const int Base_Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131755155;
      
      public const int Base_Widget_AppCompat_Button_Colored = 2131755156;
      
      public const int Base_Widget_AppCompat_Button_Small = 2131755157;
      
      public const int Base_Widget_AppCompat_CompoundButton_CheckBox = 2131755160;
      
      public const int Base_Widget_AppCompat_CompoundButton_RadioButton = 2131755161;
      
      public const int Base_Widget_AppCompat_CompoundButton_Switch = 2131755162;
      
      public const int Base_Widget_AppCompat_DrawerArrowToggle = 2131755163;
      
      public const int Base_Widget_AppCompat_DrawerArrowToggle_Common = 2131755164;
      
      public const int Base_Widget_AppCompat_DropDownItem_Spinner = 2131755165;
      
      public const int Base_Widget_AppCompat_EditText = 2131755166;
      
      public const int Base_Widget_AppCompat_ImageButton = 2131755167;
      
      public const int Base_Widget_AppCompat_Light_ActionBar = 2131755168;
      
      public const int Base_Widget_AppCompat_Light_ActionBar_Solid = 2131755169;
      
      public const int Base_Widget_AppCompat_Light_ActionBar_TabBar = 2131755170;
      
      public const int Base_Widget_AppCompat_Light_ActionBar_TabText = 2131755171;
      
      public const int Base_Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131755172;
      
      public const int Base_Widget_AppCompat_Light_ActionBar_TabView = 2131755173;
      
      public const int Base_Widget_AppCompat_Light_PopupMenu = 2131755174;
      
      public const int Base_Widget_AppCompat_Light_PopupMenu_Overflow = 2131755175;
      
      public const int Base_Widget_AppCompat_ListMenuView = 2131755176;
      
      public const int Base_Widget_AppCompat_ListPopupWindow = 2131755177;
      
      public const int Base_Widget_AppCompat_ListView = 2131755178;
      
      public const int Base_Widget_AppCompat_ListView_DropDown = 2131755179;
      
      public const int Base_Widget_AppCompat_ListView_Menu = 2131755180;
      
      public const int Base_Widget_AppCompat_PopupMenu = 2131755181;
      
      public const int Base_Widget_AppCompat_PopupMenu_Overflow = 2131755182;
      
      public const int Base_Widget_AppCompat_PopupWindow = 2131755183;
      
      public const int Base_Widget_AppCompat_ProgressBar = 2131755184;
      
      public const int Base_Widget_AppCompat_ProgressBar_Horizontal = 2131755185;
      
      public const int Base_Widget_AppCompat_RatingBar = 2131755186;
      
      public const int Base_Widget_AppCompat_RatingBar_Indicator = 2131755187;
      
      public const int Base_Widget_AppCompat_RatingBar_Small = 2131755188;
      
      public const int Base_Widget_AppCompat_SearchView = 2131755189;
      
      public const int Base_Widget_AppCompat_SearchView_ActionBar = 2131755190;
      
      public const int Base_Widget_AppCompat_SeekBar = 2131755191;
      
      public const int Base_Widget_AppCompat_SeekBar_Discrete = 2131755192;
      
      public const int Base_Widget_AppCompat_Spinner = 2131755193;
      
      public const int Base_Widget_AppCompat_Spinner_Underlined = 2131755194;
      
      public const int Base_Widget_AppCompat_TextView = 2131755195;
      
      public const int Base_Widget_AppCompat_TextView_SpinnerItem = 2131755196;
      
      public const int Base_Widget_AppCompat_Toolbar = 2131755197;
      
      public const int Base_Widget_AppCompat_Toolbar_Button_Navigation = 2131755198;
      
      public const int Base_Widget_Design_TabLayout = 2131755199;
      
      public const int Base_Widget_MaterialComponents_Chip = 2131755200;
      
      public const int Base_Widget_MaterialComponents_TextInputEditText = 2131755201;
      
      public const int Base_Widget_MaterialComponents_TextInputLayout = 2131755202;
      
      public const int BlackTextActivityBar = 2131755203;
      
      public const int body_1 = 2131755571;
      
      public const int body_1_regular = 2131755572;
      
      public const int body_2 = 2131755573;
      
      public const int body_2_checkout_fields = 2131755574;
      
      public const int button = 2131755575;
      
      public const int caption = 2131755576;
      
      public const int caption_nav_drawer = 2131755577;
      
      public const int CardScreenActionBar = 2131755204;
      
      public const int CardView = 2131755205;
      
      public const int CardView_Dark = 2131755206;
      
      public const int CardView_Light = 2131755207;
      
      public const int choose_item_description_style = 2131755578;
      
      public const int choose_item_style = 2131755579;
      
      public const int coin = 2131755580;
      
      public const int combo_mod_item = 2131755587;
      
      public const int combo_mod_subtitle = 2131755588;
      
      public const int combo_mod_title = 2131755589;
      
      public const int com_facebook_activity_theme = 2131755581;
      
      public const int com_facebook_auth_dialog = 2131755582;
      
      public const int com_facebook_auth_dialog_instructions_textview = 2131755583;
      
      public const int com_facebook_button = 2131755584;
      
      public const int com_facebook_button_like = 2131755585;
      
      public const int com_facebook_loginview_default_style = 2131755586;
      
      public const int datepicker_default_text = 2131755590;
      
      public const int datepicker_selected_text = 2131755591;
      
      public const int description_checkout_field = 2131755592;
      
      public const int DialogTextThemeWrapper = 2131755208;
      
      public const int FadeDialogAnimation = 2131755209;
      
      public const int h1_headline = 2131755593;
      
      public const int h2_headline = 2131755594;
      
      public const int h3_headline = 2131755595;
      
      public const int h4_headline = 2131755596;
      
      public const int h5_headline = 2131755597;
      
      public const int h6_headline = 2131755598;
      
      public const int h6_headline_delimetr = 2131755599;
      
      public const int h6_headline_jordan = 2131755600;
      
      public const int HorizontalLine = 2131755210;
      
      public const int icon = 2131755601;
      
      public const int input_sum_key_number = 2131755602;
      
      public const int TorriDor_TextAppearance_Widget_DropDownItem = 2131755214;
      
      public const int SyveTorCardView = 2131755215;
      
      public const int SyveTorCardViewCart = 2131755218;
      
      public const int SyveTorCardView_BankCard = 2131755216;
      
      public const int SyveTorCardView_Button = 2131755217;
      
      public const int SyveTorDialogTheme = 2131755219;
      
      public const int SyveTorPickerTheme = 2131755220;
      
      public const int SyveTorSecondaryTheme = 2131755221;
      
      public const int SyveTorSpinnerItem = 2131755222;
      
      public const int SyveTorTheme = 2131755223;
      
      public const int SyveTorTheme_AppBarOverlay = 2131755224;
      
      public const int SyveTorTheme_BaseNoActionBar = 2131755225;
      
      public const int SyveTorTheme_BaseNoActionBar_CheckoutScreen = 2131755226;
      
      public const int SyveTorTheme_CardScreen = 2131755227;
      
      public const int SyveTorTheme_FeedbackFragment = 2131755228;
      
      public const int SyveTorTheme_Launcher = 2131755229;
      
      public const int SyveTorTheme_MainBackground = 2131755230;
      
      public const int SyveTorTheme_MenuItem = 2131755231;
      
      public const int SyveTorTheme_NoActionBar = 2131755232;
      
      public const int SyveTorTheme_NoActionBar_MainBackground = 2131755233;
      
      public const int SyveTorTheme_NoActionBar_Transparent = 2131755234;
      
      public const int SyveTorTheme_NoTitle = 2131755235;
      
      public const int SyveTorTheme_PopupOverlay = 2131755236;
      
      public const int SyveTorTheme_SuccessScreen = 2131755237;
      
      public const int SyveTor_Widget_DropDownItem_Spinner = 2131755213;
      
      public const int LpAlertDialogStyle = 2131755238;
      
      public const int LpDatePickerDialogStyle = 2131755239;
      
      public const int LPDialogTheme = 2131755211;
      
      public const int LpOverlayActionBar = 2131755240;
      
      public const int LpOverlayActionBarPopup = 2131755241;
      
      public const int LpTextInputLayout = 2131755242;
      
      public const int LPTransparentStatusBar = 2131755212;
      
      public const int main_text = 2131755603;
      
      public const int main_text_semibold = 2131755604;
      
      public const int MyDatePickerDialogTheme = 2131755243;
      
      public const int MyDatePickerStyle = 2131755244;
      
      public const int myPopupMenuStyle = 2131755605;
      
      public const int myPopupMenuTextAppearanceLarge = 2131755606;
      
      public const int myPopupMenuTextAppearanceSmall = 2131755607;
      
      public const int MyTimePickerDialogTheme = 2131755245;
      
      public const int MyTimePickerStyle = 2131755246;
      
      public const int NoAnimations = 2131755247;
      
      public const int overline = 2131755608;
      
      public const int Platform_AppCompat = 2131755248;
      
      public const int Platform_AppCompat_Light = 2131755249;
      
      public const int Platform_MaterialComponents = 2131755250;
      
      public const int Platform_MaterialComponents_Dialog = 2131755251;
      
      public const int Platform_MaterialComponents_Light = 2131755252;
      
      public const int Platform_MaterialComponents_Light_Dialog = 2131755253;
      
      public const int Platform_ThemeOverlay_AppCompat = 2131755254;
      
      public const int Platform_ThemeOverlay_AppCompat_Dark = 2131755255;
      
      public const int Platform_ThemeOverlay_AppCompat_Light = 2131755256;
      
      public const int Platform_V21_AppCompat = 2131755257;
      
      public const int Platform_V21_AppCompat_Light = 2131755258;
      
      public const int Platform_V25_AppCompat = 2131755259;
      
      public const int Platform_V25_AppCompat_Light = 2131755260;
      
      public const int Platform_Widget_AppCompat_Spinner = 2131755261;
      
      public const int quick_add_text_style = 2131755609;
      
      public const int RtlOverlay_DialogWindowTitle_AppCompat = 2131755262;
      
      public const int RtlOverlay_Widget_AppCompat_ActionBar_TitleItem = 2131755263;
      
      public const int RtlOverlay_Widget_AppCompat_DialogTitle_Icon = 2131755264;
      
      public const int RtlOverlay_Widget_AppCompat_PopupMenuItem = 2131755265;
      
      public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_InternalGroup = 2131755266;
      
      public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Shortcut = 2131755267;
      
      public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_SubmenuArrow = 2131755268;
      
      public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Text = 2131755269;
      
      public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Title = 2131755270;
      
      public const int RtlOverlay_Widget_AppCompat_SearchView_MagIcon = 2131755276;
      
      public const int RtlOverlay_Widget_AppCompat_Search_DropDown = 2131755271;
      
      public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon1 = 2131755272;
      
      public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon2 = 2131755273;
      
      public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Query = 2131755274;
      
      public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Text = 2131755275;
      
      public const int RtlUnderlay_Widget_AppCompat_ActionButton = 2131755277;
      
      public const int RtlUnderlay_Widget_AppCompat_ActionButton_Overflow = 2131755278;
      
      public const int SelectableItemTheme = 2131755279;
      
      public const int SlideDialogAnimation = 2131755280;
      
      public const int small_text = 2131755610;
      
      public const int small_text_price = 2131755611;
      
      public const int small_text_semibold = 2131755612;
      
      public const int StyledEditTextTheme = 2131755281;
      
      public const int subtitle_1 = 2131755613;
      
      public const int subtitle_18_medium = 2131755614;
      
      public const int subtitle_1_medium = 2131755615;
      
      public const int subtitle_2 = 2131755616;
      
      public const int subtitle_20_regular = 2131755617;
      
      public const int subtitle_2_error = 2131755618;
      
      public const int TextAppearance_AppCompat = 2131755282;
      
      public const int TextAppearance_AppCompat_Body1 = 2131755283;
      
      public const int TextAppearance_AppCompat_Body2 = 2131755284;
      
      public const int TextAppearance_AppCompat_Button = 2131755285;
      
      public const int TextAppearance_AppCompat_Caption = 2131755286;
      
      public const int TextAppearance_AppCompat_Display1 = 2131755287;
      
      public const int TextAppearance_AppCompat_Display2 = 2131755288;
      
      public const int TextAppearance_AppCompat_Display3 = 2131755289;
      
      public const int TextAppearance_AppCompat_Display4 = 2131755290;
      
      public const int TextAppearance_AppCompat_Headline = 2131755291;
      
      public const int TextAppearance_AppCompat_Inverse = 2131755292;
      
      public const int TextAppearance_AppCompat_Large = 2131755293;
      
      public const int TextAppearance_AppCompat_Large_Inverse = 2131755294;
      
      public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131755295;
      
      public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131755296;
      
      public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131755297;
      
      public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131755298;
      
      public const int TextAppearance_AppCompat_Medium = 2131755299;
      
      public const int TextAppearance_AppCompat_Medium_Inverse = 2131755300;
      
      public const int TextAppearance_AppCompat_Menu = 2131755301;
      
      public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131755302;
      
      public const int TextAppearance_AppCompat_SearchResult_Title = 2131755303;
      
      public const int TextAppearance_AppCompat_Small = 2131755304;
      
      public const int TextAppearance_AppCompat_Small_Inverse = 2131755305;
      
      public const int TextAppearance_AppCompat_Subhead = 2131755306;
      
      public const int TextAppearance_AppCompat_Subhead_Inverse = 2131755307;
      
      public const int TextAppearance_AppCompat_Title = 2131755308;
      
      public const int TextAppearance_AppCompat_Title_Inverse = 2131755309;
      
      public const int TextAppearance_AppCompat_Tooltip = 2131755310;
      
      public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131755311;
      
      public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131755312;
      
      public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131755313;
      
      public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131755314;
      
      public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131755315;
      
      public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131755316;
      
      public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131755317;
      
      public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131755318;
      
      public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131755319;
      
      public const int TextAppearance_AppCompat_Widget_Button = 2131755320;
      
      public const int TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2131755321;
      
      public const int TextAppearance_AppCompat_Widget_Button_Colored = 2131755322;
      
      public const int TextAppearance_AppCompat_Widget_Button_Inverse = 2131755323;
      
      public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131755324;
      
      public const int TextAppearance_AppCompat_Widget_PopupMenu_Header = 2131755325;
      
      public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131755326;
      
      public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131755327;
      
      public const int TextAppearance_AppCompat_Widget_Switch = 2131755328;
      
      public const int TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131755329;
      
      public const int TextAppearance_Compat_Notification = 2131755330;
      
      public const int TextAppearance_Compat_Notification_Info = 2131755331;
      
      public const int TextAppearance_Compat_Notification_Info_Media = 2131755332;
      
      public const int TextAppearance_Compat_Notification_Line2 = 2131755333;
      
      public const int TextAppearance_Compat_Notification_Line2_Media = 2131755334;
      
      public const int TextAppearance_Compat_Notification_Media = 2131755335;
      
      public const int TextAppearance_Compat_Notification_Time = 2131755336;
      
      public const int TextAppearance_Compat_Notification_Time_Media = 2131755337;
      
      public const int TextAppearance_Compat_Notification_Title = 2131755338;
      
      public const int TextAppearance_Compat_Notification_Title_Media = 2131755339;
      
      public const int TextAppearance_Design_CollapsingToolbar_Expanded = 2131755340;
      
      public const int TextAppearance_Design_Counter = 2131755341;
      
      public const int TextAppearance_Design_Counter_Overflow = 2131755342;
      
      public const int TextAppearance_Design_Error = 2131755343;
      
      public const int TextAppearance_Design_HelperText = 2131755344;
      
      public const int TextAppearance_Design_Hint = 2131755345;
      
      public const int TextAppearance_Design_Snackbar_Message = 2131755346;
      
      public const int TextAppearance_Design_Tab = 2131755347;
      
      public const int TextAppearance_MaterialComponents_Body1 = 2131755348;
      
      public const int TextAppearance_MaterialComponents_Body2 = 2131755349;
      
      public const int TextAppearance_MaterialComponents_Button = 2131755350;
      
      public const int TextAppearance_MaterialComponents_Caption = 2131755351;
      
      public const int TextAppearance_MaterialComponents_Chip = 2131755352;
      
      public const int TextAppearance_MaterialComponents_Headline1 = 2131755353;
      
      public const int TextAppearance_MaterialComponents_Headline2 = 2131755354;
      
      public const int TextAppearance_MaterialComponents_Headline3 = 2131755355;
      
      public const int TextAppearance_MaterialComponents_Headline4 = 2131755356;
      
      public const int TextAppearance_MaterialComponents_Headline5 = 2131755357;
      
      public const int TextAppearance_MaterialComponents_Headline6 = 2131755358;
      
      public const int TextAppearance_MaterialComponents_Overline = 2131755359;
      
      public const int TextAppearance_MaterialComponents_Subtitle1 = 2131755360;
      
      public const int TextAppearance_MaterialComponents_Subtitle2 = 2131755361;
      
      public const int TextAppearance_MaterialComponents_Tab = 2131755362;
      
      public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131755363;
      
      public const int TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131755364;
      
      public const int TextAppearance_Widget_AppCompat_Toolbar_Title = 2131755365;
      
      public const int TextInputLayoutErrorAppearance = 2131755366;
      
      public const int TextInputLayoutHintAppearance = 2131755367;
      
      public const int ThemeOverlay_AppCompat = 2131755418;
      
      public const int ThemeOverlay_AppCompat_ActionBar = 2131755419;
      
      public const int ThemeOverlay_AppCompat_Dark = 2131755420;
      
      public const int ThemeOverlay_AppCompat_Dark_ActionBar = 2131755421;
      
      public const int ThemeOverlay_AppCompat_DayNight = 2131755422;
      
      public const int ThemeOverlay_AppCompat_DayNight_ActionBar = 2131755423;
      
      public const int ThemeOverlay_AppCompat_Dialog = 2131755424;
      
      public const int ThemeOverlay_AppCompat_Dialog_Alert = 2131755425;
      
      public const int ThemeOverlay_AppCompat_Light = 2131755426;
      
      public const int ThemeOverlay_MaterialComponents = 2131755427;
      
      public const int ThemeOverlay_MaterialComponents_ActionBar = 2131755428;
      
      public const int ThemeOverlay_MaterialComponents_Dark = 2131755429;
      
      public const int ThemeOverlay_MaterialComponents_Dark_ActionBar = 2131755430;
      
      public const int ThemeOverlay_MaterialComponents_Dialog = 2131755431;
      
      public const int ThemeOverlay_MaterialComponents_Dialog_Alert = 2131755432;
      
      public const int ThemeOverlay_MaterialComponents_Light = 2131755433;
      
      public const int ThemeOverlay_MaterialComponents_TextInputEditText = 2131755434;
      
      public const int ThemeOverlay_MaterialComponents_TextInputEditText_FilledBox = 2131755435;
      
      public const int ThemeOverlay_MaterialComponents_TextInputEditText_FilledBox_Dense = 2131755436;
      
      public const int ThemeOverlay_MaterialComponents_TextInputEditText_OutlinedBox = 2131755437;
      
      public const int ThemeOverlay_MaterialComponents_TextInputEditText_OutlinedBox_Dense = 2131755438;
      
      public const int Theme_AppCompat = 2131755368;
      
      public const int Theme_AppCompat_CompactMenu = 2131755369;
      
      public const int Theme_AppCompat_DayNight = 2131755370;
      
      public const int Theme_AppCompat_DayNight_DarkActionBar = 2131755371;
      
      public const int Theme_AppCompat_DayNight_Dialog = 2131755372;
      
      public const int Theme_AppCompat_DayNight_DialogWhenLarge = 2131755375;
      
      public const int Theme_AppCompat_DayNight_Dialog_Alert = 2131755373;
      
      public const int Theme_AppCompat_DayNight_Dialog_MinWidth = 2131755374;
      
      public const int Theme_AppCompat_DayNight_NoActionBar = 2131755376;
      
      public const int Theme_AppCompat_Dialog = 2131755377;
      
      public const int Theme_AppCompat_DialogWhenLarge = 2131755380;
      
      public const int Theme_AppCompat_Dialog_Alert = 2131755378;
      
      public const int Theme_AppCompat_Dialog_MinWidth = 2131755379;
      
      public const int Theme_AppCompat_Empty = 2131755381;
      
      public const int Theme_AppCompat_Light = 2131755382;
      
      public const int Theme_AppCompat_Light_DarkActionBar = 2131755383;
      
      public const int Theme_AppCompat_Light_Dialog = 2131755384;
      
      public const int Theme_AppCompat_Light_DialogWhenLarge = 2131755387;
      
      public const int Theme_AppCompat_Light_Dialog_Alert = 2131755385;
      
      public const int Theme_AppCompat_Light_Dialog_MinWidth = 2131755386;
      
      public const int Theme_AppCompat_Light_NoActionBar = 2131755388;
      
      public const int Theme_AppCompat_NoActionBar = 2131755389;
      
      public const int Theme_Design = 2131755390;
      
      public const int Theme_Design_BottomSheetDialog = 2131755391;
      
      public const int Theme_Design_Light = 2131755392;
      
      public const int Theme_Design_Light_BottomSheetDialog = 2131755393;
      
      public const int Theme_Design_Light_NoActionBar = 2131755394;
      
      public const int Theme_Design_NoActionBar = 2131755395;
      
      public const int Theme_MaterialComponents = 2131755396;
      
      public const int Theme_MaterialComponents_BottomSheetDialog = 2131755397;
      
      public const int Theme_MaterialComponents_Bridge = 2131755398;
      
      public const int Theme_MaterialComponents_CompactMenu = 2131755399;
      
      public const int Theme_MaterialComponents_Dialog = 2131755400;
      
      public const int Theme_MaterialComponents_DialogWhenLarge = 2131755403;
      
      public const int Theme_MaterialComponents_Dialog_Alert = 2131755401;
      
      public const int Theme_MaterialComponents_Dialog_MinWidth = 2131755402;
      
      public const int Theme_MaterialComponents_Light = 2131755404;
      
      public const int Theme_MaterialComponents_Light_BottomSheetDialog = 2131755405;
      
      public const int Theme_MaterialComponents_Light_Bridge = 2131755406;
      
      public const int Theme_MaterialComponents_Light_DarkActionBar = 2131755407;
      
      public const int Theme_MaterialComponents_Light_DarkActionBar_Bridge = 2131755408;
      
      public const int Theme_MaterialComponents_Light_Dialog = 2131755409;
      
      public const int Theme_MaterialComponents_Light_DialogWhenLarge = 2131755412;
      
      public const int Theme_MaterialComponents_Light_Dialog_Alert = 2131755410;
      
      public const int Theme_MaterialComponents_Light_Dialog_MinWidth = 2131755411;
      
      public const int Theme_MaterialComponents_Light_NoActionBar = 2131755413;
      
      public const int Theme_MaterialComponents_Light_NoActionBar_Bridge = 2131755414;
      
      public const int Theme_MaterialComponents_NoActionBar = 2131755415;
      
      public const int Theme_MaterialComponents_NoActionBar_Bridge = 2131755416;
      
      public const int Theme_PlayCore_Transparent = 2131755417;
      
      public const int tiny_text = 2131755619;
      
      public const int title_17_text = 2131755620;
      
      public const int tooltip_bubble_text = 2131755621;
      
      public const int VerticalLine = 2131755440;
      
      public const int VK_Transparent = 2131755439;
      
      public const int WalletFragmentDefaultButtonTextAppearance = 2131755441;
      
      public const int WalletFragmentDefaultDetailsHeaderTextAppearance = 2131755442;
      
      public const int WalletFragmentDefaultDetailsTextAppearance = 2131755443;
      
      public const int WalletFragmentDefaultStyle = 2131755444;
      
      public const int WebViewAlertDialog = 2131755445;
      
      public const int WebViewDialogFragmentTheme = 2131755446;
      
      public const int WebViewTheme = 2131755447;
      
      public const int WhiteTextActivityBar = 2131755448;
      
      public const int Widget_AppCompat_ActionBar = 2131755449;
      
      public const int Widget_AppCompat_ActionBar_Solid = 2131755450;
      
      public const int Widget_AppCompat_ActionBar_TabBar = 2131755451;
      
      public const int Widget_AppCompat_ActionBar_TabText = 2131755452;
      
      public const int Widget_AppCompat_ActionBar_TabView = 2131755453;
      
      public const int Widget_AppCompat_ActionButton = 2131755454;
      
      public const int Widget_AppCompat_ActionButton_CloseMode = 2131755455;
      
      public const int Widget_AppCompat_ActionButton_Overflow = 2131755456;
      
      public const int Widget_AppCompat_ActionMode = 2131755457;
      
      public const int Widget_AppCompat_ActivityChooserView = 2131755458;
      
      public const int Widget_AppCompat_AutoCompleteTextView = 2131755459;
      
      public const int Widget_AppCompat_Button = 2131755460;
      
      public const int Widget_AppCompat_ButtonBar = 2131755466;
      
      public const int Widget_AppCompat_ButtonBar_AlertDialog = 2131755467;
      
      public const int Widget_AppCompat_Button_Borderless = 2131755461;
      
      public const int Widget_AppCompat_Button_Borderless_Colored = 2131755462;
      
      public const int Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131755463;
      
      public const int Widget_AppCompat_Button_Colored = 2131755464;
      
      public const int Widget_AppCompat_Button_Small = 2131755465;
      
      public const int Widget_AppCompat_CompoundButton_CheckBox = 2131755468;
      
      public const int Widget_AppCompat_CompoundButton_RadioButton = 2131755469;
      
      public const int Widget_AppCompat_CompoundButton_Switch = 2131755470;
      
      public const int Widget_AppCompat_DrawerArrowToggle = 2131755471;
      
      public const int Widget_AppCompat_DropDownItem_Spinner = 2131755472;
      
      public const int Widget_AppCompat_EditText = 2131755473;
      
      public const int Widget_AppCompat_ImageButton = 2131755474;
      
      public const int Widget_AppCompat_Light_ActionBar = 2131755475;
      
      public const int Widget_AppCompat_Light_ActionBar_Solid = 2131755476;
      
      public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131755477;
      
      public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131755478;
      
      public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131755479;
      
      public const int Widget_AppCompat_Light_ActionBar_TabText = 2131755480;
      
      public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131755481;
      
      public const int Widget_AppCompat_Light_ActionBar_TabView = 2131755482;
      
      public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131755483;
      
      public const int Widget_AppCompat_Light_ActionButton = 2131755484;
      
      public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131755485;
      
      public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131755486;
      
      public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131755487;
      
      public const int Widget_AppCompat_Light_ActivityChooserView = 2131755488;
      
      public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131755489;
      
      public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131755490;
      
      public const int Widget_AppCompat_Light_ListPopupWindow = 2131755491;
      
      public const int Widget_AppCompat_Light_ListView_DropDown = 2131755492;
      
      public const int Widget_AppCompat_Light_PopupMenu = 2131755493;
      
      public const int Widget_AppCompat_Light_PopupMenu_Overflow = 2131755494;
      
      public const int Widget_AppCompat_Light_SearchView = 2131755495;
      
      public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131755496;
      
      public const int Widget_AppCompat_ListMenuView = 2131755497;
      
      public const int Widget_AppCompat_ListPopupWindow = 2131755498;
      
      public const int Widget_AppCompat_ListView = 2131755499;
      
      public const int Widget_AppCompat_ListView_DropDown = 2131755500;
      
      public const int Widget_AppCompat_ListView_Menu = 2131755501;
      
      public const int Widget_AppCompat_PopupMenu = 2131755502;
      
      public const int Widget_AppCompat_PopupMenu_Overflow = 2131755503;
      
      public const int Widget_AppCompat_PopupWindow = 2131755504;
      
      public const int Widget_AppCompat_ProgressBar = 2131755505;
      
      public const int Widget_AppCompat_ProgressBar_Horizontal = 2131755506;
      
      public const int Widget_AppCompat_RatingBar = 2131755507;
      
      public const int Widget_AppCompat_RatingBar_Indicator = 2131755508;
      
      public const int Widget_AppCompat_RatingBar_Small = 2131755509;
      
      public const int Widget_AppCompat_SearchView = 2131755510;
      
      public const int Widget_AppCompat_SearchView_ActionBar = 2131755511;
      
      public const int Widget_AppCompat_SeekBar = 2131755512;
      
      public const int Widget_AppCompat_SeekBar_Discrete = 2131755513;
      
      public const int Widget_AppCompat_Spinner = 2131755514;
      
      public const int Widget_AppCompat_Spinner_DropDown = 2131755515;
      
      public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131755516;
      
      public const int Widget_AppCompat_Spinner_Underlined = 2131755517;
      
      public const int Widget_AppCompat_TextView = 2131755518;
      
      public const int Widget_AppCompat_TextView_SpinnerItem = 2131755519;
      
      public const int Widget_AppCompat_Toolbar = 2131755520;
      
      public const int Widget_AppCompat_Toolbar_Button_Navigation = 2131755521;
      
      public const int Widget_Compat_NotificationActionContainer = 2131755522;
      
      public const int Widget_Compat_NotificationActionText = 2131755523;
      
      public const int Widget_Design_AppBarLayout = 2131755524;
      
      public const int Widget_Design_BottomNavigationView = 2131755525;
      
      public const int Widget_Design_BottomSheet_Modal = 2131755526;
      
      public const int Widget_Design_CollapsingToolbar = 2131755527;
      
      public const int Widget_Design_FloatingActionButton = 2131755528;
      
      public const int Widget_Design_NavigationView = 2131755529;
      
      public const int Widget_Design_ScrimInsetsFrameLayout = 2131755530;
      
      public const int Widget_Design_Snackbar = 2131755531;
      
      public const int Widget_Design_TabLayout = 2131755532;
      
      public const int Widget_Design_TextInputLayout = 2131755533;
      
      public const int Widget_MaterialComponents_BottomAppBar = 2131755534;
      
      public const int Widget_MaterialComponents_BottomAppBar_Colored = 2131755535;
      
      public const int Widget_MaterialComponents_BottomNavigationView = 2131755536;
      
      public const int Widget_MaterialComponents_BottomNavigationView_Colored = 2131755537;
      
      public const int Widget_MaterialComponents_BottomSheet_Modal = 2131755538;
      
      public const int Widget_MaterialComponents_Button = 2131755539;
      
      public const int Widget_MaterialComponents_Button_Icon = 2131755540;
      
      public const int Widget_MaterialComponents_Button_OutlinedButton = 2131755541;
      
      public const int Widget_MaterialComponents_Button_OutlinedButton_Icon = 2131755542;
      
      public const int Widget_MaterialComponents_Button_TextButton = 2131755543;
      
      public const int Widget_MaterialComponents_Button_TextButton_Dialog = 2131755544;
      
      public const int Widget_MaterialComponents_Button_TextButton_Dialog_Icon = 2131755545;
      
      public const int Widget_MaterialComponents_Button_TextButton_Icon = 2131755546;
      
      public const int Widget_MaterialComponents_Button_UnelevatedButton = 2131755547;
      
      public const int Widget_MaterialComponents_Button_UnelevatedButton_Icon = 2131755548;
      
      public const int Widget_MaterialComponents_CardView = 2131755549;
      
      public const int Widget_MaterialComponents_ChipGroup = 2131755554;
      
      public const int Widget_MaterialComponents_Chip_Action = 2131755550;
      
      public const int Widget_MaterialComponents_Chip_Choice = 2131755551;
      
      public const int Widget_MaterialComponents_Chip_Entry = 2131755552;
      
      public const int Widget_MaterialComponents_Chip_Filter = 2131755553;
      
      public const int Widget_MaterialComponents_FloatingActionButton = 2131755555;
      
      public const int Widget_MaterialComponents_NavigationView = 2131755556;
      
      public const int Widget_MaterialComponents_Snackbar = 2131755557;
      
      public const int Widget_MaterialComponents_Snackbar_FullWidth = 2131755558;
      
      public const int Widget_MaterialComponents_TabLayout = 2131755559;
      
      public const int Widget_MaterialComponents_TabLayout_Colored = 2131755560;
      
      public const int Widget_MaterialComponents_TextInputEditText_FilledBox = 2131755561;
      
      public const int Widget_MaterialComponents_TextInputEditText_FilledBox_Dense = 2131755562;
      
      public const int Widget_MaterialComponents_TextInputEditText_OutlinedBox = 2131755563;
      
      public const int Widget_MaterialComponents_TextInputEditText_OutlinedBox_Dense = 2131755564;
      
      public const int Widget_MaterialComponents_TextInputLayout_FilledBox = 2131755565;
      
      public const int Widget_MaterialComponents_TextInputLayout_FilledBox_Dense = 2131755566;
      
      public const int Widget_MaterialComponents_TextInputLayout_OutlinedBox = 2131755567;
      
      public const int Widget_MaterialComponents_TextInputLayout_OutlinedBox_Dense = 2131755568;
      
      public const int Widget_MaterialComponents_Toolbar = 2131755569;
      
      public const int Widget_Support_CoordinatorLayout = 2131755570;
    }
  }
}
#pragma warning restore 1591
