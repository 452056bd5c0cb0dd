#pragma warning disable 1591

namespace com.syvetor.partner.syrebex {
	
	
	/// <summary>Auxiliary class which contains resources definition</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
			global::HockeyApp.Resource.Color.hockeyapp_background_header = global::com.syvetor.partner.syrebex.Resource.Color.hockeyapp_background_header;
			global::HockeyApp.Resource.Color.hockeyapp_background_light = global::com.syvetor.partner.syrebex.Resource.Color.hockeyapp_background_light;
			global::HockeyApp.Resource.Color.hockeyapp_background_white = global::com.syvetor.partner.syrebex.Resource.Color.hockeyapp_background_white;
			global::HockeyApp.Resource.Color.hockeyapp_button_background = global::com.syvetor.partner.syrebex.Resource.Color.hockeyapp_button_background;
			global::HockeyApp.Resource.Color.hockeyapp_button_background_pressed = global::com.syvetor.partner.syrebex.Resource.Color.hockeyapp_button_background_pressed;
			global::HockeyApp.Resource.Color.hockeyapp_button_background_selected = global::com.syvetor.partner.syrebex.Resource.Color.hockeyapp_button_background_selected;
			global::HockeyApp.Resource.Color.hockeyapp_text_black = global::com.syvetor.partner.syrebex.Resource.Color.hockeyapp_text_black;
			global::HockeyApp.Resource.Color.hockeyapp_text_light = global::com.syvetor.partner.syrebex.Resource.Color.hockeyapp_text_light;
			global::HockeyApp.Resource.Color.hockeyapp_text_normal = global::com.syvetor.partner.syrebex.Resource.Color.hockeyapp_text_normal;
			global::HockeyApp.Resource.Color.hockeyapp_text_white = global::com.syvetor.partner.syrebex.Resource.Color.hockeyapp_text_white;
			global::HockeyApp.Resource.Drawable.hockeyapp_btn_background = global::com.syvetor.partner.syrebex.Resource.Drawable.hockeyapp_btn_background;
			global::HockeyApp.Resource.Id.button_add_response = global::com.syvetor.partner.syrebex.Resource.Id.button_add_response;
			global::HockeyApp.Resource.Id.button_attachment = global::com.syvetor.partner.syrebex.Resource.Id.button_attachment;
			global::HockeyApp.Resource.Id.button_login = global::com.syvetor.partner.syrebex.Resource.Id.button_login;
			global::HockeyApp.Resource.Id.button_refresh = global::com.syvetor.partner.syrebex.Resource.Id.button_refresh;
			global::HockeyApp.Resource.Id.button_send = global::com.syvetor.partner.syrebex.Resource.Id.button_send;
			global::HockeyApp.Resource.Id.button_update = global::com.syvetor.partner.syrebex.Resource.Id.button_update;
			global::HockeyApp.Resource.Id.input_email = global::com.syvetor.partner.syrebex.Resource.Id.input_email;
			global::HockeyApp.Resource.Id.input_message = global::com.syvetor.partner.syrebex.Resource.Id.input_message;
			global::HockeyApp.Resource.Id.input_name = global::com.syvetor.partner.syrebex.Resource.Id.input_name;
			global::HockeyApp.Resource.Id.input_password = global::com.syvetor.partner.syrebex.Resource.Id.input_password;
			global::HockeyApp.Resource.Id.input_subject = global::com.syvetor.partner.syrebex.Resource.Id.input_subject;
			global::HockeyApp.Resource.Id.label_author = global::com.syvetor.partner.syrebex.Resource.Id.label_author;
			global::HockeyApp.Resource.Id.label_date = global::com.syvetor.partner.syrebex.Resource.Id.label_date;
			global::HockeyApp.Resource.Id.label_last_updated = global::com.syvetor.partner.syrebex.Resource.Id.label_last_updated;
			global::HockeyApp.Resource.Id.label_message = global::com.syvetor.partner.syrebex.Resource.Id.label_message;
			global::HockeyApp.Resource.Id.label_text = global::com.syvetor.partner.syrebex.Resource.Id.label_text;
			global::HockeyApp.Resource.Id.label_title = global::com.syvetor.partner.syrebex.Resource.Id.label_title;
			global::HockeyApp.Resource.Id.label_version = global::com.syvetor.partner.syrebex.Resource.Id.label_version;
			global::HockeyApp.Resource.Id.list_attachments = global::com.syvetor.partner.syrebex.Resource.Id.list_attachments;
			global::HockeyApp.Resource.Id.list_feedback_messages = global::com.syvetor.partner.syrebex.Resource.Id.list_feedback_messages;
			global::HockeyApp.Resource.Id.text_headline = global::com.syvetor.partner.syrebex.Resource.Id.text_headline;
			global::HockeyApp.Resource.Id.view_header = global::com.syvetor.partner.syrebex.Resource.Id.view_header;
			global::HockeyApp.Resource.Id.web_update_details = global::com.syvetor.partner.syrebex.Resource.Id.web_update_details;
			global::HockeyApp.Resource.Id.wrapper_attachments = global::com.syvetor.partner.syrebex.Resource.Id.wrapper_attachments;
			global::HockeyApp.Resource.Id.wrapper_feedback = global::com.syvetor.partner.syrebex.Resource.Id.wrapper_feedback;
			global::HockeyApp.Resource.Id.wrapper_feedback_scroll = global::com.syvetor.partner.syrebex.Resource.Id.wrapper_feedback_scroll;
			global::HockeyApp.Resource.Id.wrapper_messages = global::com.syvetor.partner.syrebex.Resource.Id.wrapper_messages;
			global::HockeyApp.Resource.Id.wrapper_messages_buttons = global::com.syvetor.partner.syrebex.Resource.Id.wrapper_messages_buttons;
			global::HockeyApp.Resource.Layout.hockeyapp_activity_expiry_info = global::com.syvetor.partner.syrebex.Resource.Layout.hockeyapp_activity_expiry_info;
			global::HockeyApp.Resource.Layout.hockeyapp_activity_feedback = global::com.syvetor.partner.syrebex.Resource.Layout.hockeyapp_activity_feedback;
			global::HockeyApp.Resource.Layout.hockeyapp_activity_login = global::com.syvetor.partner.syrebex.Resource.Layout.hockeyapp_activity_login;
			global::HockeyApp.Resource.Layout.hockeyapp_activity_update = global::com.syvetor.partner.syrebex.Resource.Layout.hockeyapp_activity_update;
			global::HockeyApp.Resource.Layout.hockeyapp_fragment_update = global::com.syvetor.partner.syrebex.Resource.Layout.hockeyapp_fragment_update;
			global::HockeyApp.Resource.Layout.hockeyapp_view_feedback_message = global::com.syvetor.partner.syrebex.Resource.Layout.hockeyapp_view_feedback_message;
			global::HockeyApp.Resource.String.hockeyapp_crash_dialog_app_name_fallback = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_crash_dialog_app_name_fallback;
			global::HockeyApp.Resource.String.hockeyapp_crash_dialog_message = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_crash_dialog_message;
			global::HockeyApp.Resource.String.hockeyapp_crash_dialog_negative_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_crash_dialog_negative_button;
			global::HockeyApp.Resource.String.hockeyapp_crash_dialog_neutral_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_crash_dialog_neutral_button;
			global::HockeyApp.Resource.String.hockeyapp_crash_dialog_positive_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_crash_dialog_positive_button;
			global::HockeyApp.Resource.String.hockeyapp_crash_dialog_title = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_crash_dialog_title;
			global::HockeyApp.Resource.String.hockeyapp_dialog_error_message = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_dialog_error_message;
			global::HockeyApp.Resource.String.hockeyapp_dialog_error_title = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_dialog_error_title;
			global::HockeyApp.Resource.String.hockeyapp_dialog_negative_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_dialog_negative_button;
			global::HockeyApp.Resource.String.hockeyapp_dialog_positive_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_dialog_positive_button;
			global::HockeyApp.Resource.String.hockeyapp_download_failed_dialog_message = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_download_failed_dialog_message;
			global::HockeyApp.Resource.String.hockeyapp_download_failed_dialog_negative_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_download_failed_dialog_negative_button;
			global::HockeyApp.Resource.String.hockeyapp_download_failed_dialog_positive_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_download_failed_dialog_positive_button;
			global::HockeyApp.Resource.String.hockeyapp_download_failed_dialog_title = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_download_failed_dialog_title;
			global::HockeyApp.Resource.String.hockeyapp_error_no_network_message = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_error_no_network_message;
			global::HockeyApp.Resource.String.hockeyapp_expiry_info_text = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_expiry_info_text;
			global::HockeyApp.Resource.String.hockeyapp_expiry_info_title = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_expiry_info_title;
			global::HockeyApp.Resource.String.hockeyapp_feedback_attach_file = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_attach_file;
			global::HockeyApp.Resource.String.hockeyapp_feedback_attach_picture = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_attach_picture;
			global::HockeyApp.Resource.String.hockeyapp_feedback_attachment_button_text = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_attachment_button_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_attachment_error = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_attachment_error;
			global::HockeyApp.Resource.String.hockeyapp_feedback_attachment_loading = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_attachment_loading;
			global::HockeyApp.Resource.String.hockeyapp_feedback_email_hint = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_email_hint;
			global::HockeyApp.Resource.String.hockeyapp_feedback_failed_text = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_failed_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_failed_title = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_failed_title;
			global::HockeyApp.Resource.String.hockeyapp_feedback_fetching_feedback_text = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_fetching_feedback_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_generic_error = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_generic_error;
			global::HockeyApp.Resource.String.hockeyapp_feedback_last_updated_text = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_last_updated_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_max_attachments_allowed = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_max_attachments_allowed;
			global::HockeyApp.Resource.String.hockeyapp_feedback_message_hint = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_message_hint;
			global::HockeyApp.Resource.String.hockeyapp_feedback_name_hint = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_name_hint;
			global::HockeyApp.Resource.String.hockeyapp_feedback_refresh_button_text = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_refresh_button_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_response_button_text = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_response_button_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_select_file = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_select_file;
			global::HockeyApp.Resource.String.hockeyapp_feedback_select_picture = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_select_picture;
			global::HockeyApp.Resource.String.hockeyapp_feedback_send_button_text = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_send_button_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_send_generic_error = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_send_generic_error;
			global::HockeyApp.Resource.String.hockeyapp_feedback_send_network_error = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_send_network_error;
			global::HockeyApp.Resource.String.hockeyapp_feedback_sending_feedback_text = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_sending_feedback_text;
			global::HockeyApp.Resource.String.hockeyapp_feedback_subject_hint = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_subject_hint;
			global::HockeyApp.Resource.String.hockeyapp_feedback_title = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_title;
			global::HockeyApp.Resource.String.hockeyapp_feedback_validate_email_empty = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_validate_email_empty;
			global::HockeyApp.Resource.String.hockeyapp_feedback_validate_email_error = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_validate_email_error;
			global::HockeyApp.Resource.String.hockeyapp_feedback_validate_name_error = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_validate_name_error;
			global::HockeyApp.Resource.String.hockeyapp_feedback_validate_subject_error = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_validate_subject_error;
			global::HockeyApp.Resource.String.hockeyapp_feedback_validate_text_error = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_feedback_validate_text_error;
			global::HockeyApp.Resource.String.hockeyapp_login_email_hint = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_login_email_hint;
			global::HockeyApp.Resource.String.hockeyapp_login_headline_text = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_login_headline_text;
			global::HockeyApp.Resource.String.hockeyapp_login_headline_text_email_only = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_login_headline_text_email_only;
			global::HockeyApp.Resource.String.hockeyapp_login_login_button_text = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_login_login_button_text;
			global::HockeyApp.Resource.String.hockeyapp_login_missing_credentials_toast = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_login_missing_credentials_toast;
			global::HockeyApp.Resource.String.hockeyapp_login_password_hint = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_login_password_hint;
			global::HockeyApp.Resource.String.hockeyapp_paint_dialog_message = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_paint_dialog_message;
			global::HockeyApp.Resource.String.hockeyapp_paint_dialog_negative_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_paint_dialog_negative_button;
			global::HockeyApp.Resource.String.hockeyapp_paint_dialog_neutral_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_paint_dialog_neutral_button;
			global::HockeyApp.Resource.String.hockeyapp_paint_dialog_positive_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_paint_dialog_positive_button;
			global::HockeyApp.Resource.String.hockeyapp_paint_indicator_toast = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_paint_indicator_toast;
			global::HockeyApp.Resource.String.hockeyapp_paint_menu_clear = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_paint_menu_clear;
			global::HockeyApp.Resource.String.hockeyapp_paint_menu_save = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_paint_menu_save;
			global::HockeyApp.Resource.String.hockeyapp_paint_menu_undo = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_paint_menu_undo;
			global::HockeyApp.Resource.String.hockeyapp_permission_dialog_negative_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_permission_dialog_negative_button;
			global::HockeyApp.Resource.String.hockeyapp_permission_dialog_positive_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_permission_dialog_positive_button;
			global::HockeyApp.Resource.String.hockeyapp_permission_update_message = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_permission_update_message;
			global::HockeyApp.Resource.String.hockeyapp_permission_update_title = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_permission_update_title;
			global::HockeyApp.Resource.String.hockeyapp_update_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_update_button;
			global::HockeyApp.Resource.String.hockeyapp_update_dialog_message = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_update_dialog_message;
			global::HockeyApp.Resource.String.hockeyapp_update_dialog_negative_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_update_dialog_negative_button;
			global::HockeyApp.Resource.String.hockeyapp_update_dialog_positive_button = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_update_dialog_positive_button;
			global::HockeyApp.Resource.String.hockeyapp_update_dialog_title = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_update_dialog_title;
			global::HockeyApp.Resource.String.hockeyapp_update_mandatory_toast = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_update_mandatory_toast;
			global::HockeyApp.Resource.String.hockeyapp_update_version_details_label = global::com.syvetor.partner.syrebex.Resource.String.hockeyapp_update_version_details_label;
			global::HockeyApp.Resource.String.library_name = global::com.syvetor.partner.syrebex.Resource.String.library_name;
			global::HockeyApp.Resource.Style.HockeyApp_ButtonStyle = global::com.syvetor.partner.syrebex.Resource.Style.HockeyApp_ButtonStyle;
			global::HockeyApp.Resource.Style.HockeyApp_EditTextStyle = global::com.syvetor.partner.syrebex.Resource.Style.HockeyApp_EditTextStyle;
			global::HockeyApp.Resource.Style.HockeyApp_SingleLineInputStyle = global::com.syvetor.partner.syrebex.Resource.Style.HockeyApp_SingleLineInputStyle;
			global::Stripe.Resource.Drawable.amex = global::com.syvetor.partner.syrebex.Resource.Drawable.amex;
			global::Stripe.Resource.Drawable.credit = global::com.syvetor.partner.syrebex.Resource.Drawable.credit;
			global::Stripe.Resource.Drawable.cvc = global::com.syvetor.partner.syrebex.Resource.Drawable.cvc;
			global::Stripe.Resource.Drawable.diners = global::com.syvetor.partner.syrebex.Resource.Drawable.diners;
			global::Stripe.Resource.Drawable.discover = global::com.syvetor.partner.syrebex.Resource.Drawable.discover;
			global::Stripe.Resource.Drawable.jcb = global::com.syvetor.partner.syrebex.Resource.Drawable.jcb;
			global::Stripe.Resource.Drawable.maestro = global::com.syvetor.partner.syrebex.Resource.Drawable.maestro;
			global::Stripe.Resource.Drawable.mastercard = global::com.syvetor.partner.syrebex.Resource.Drawable.mastercard;
			global::Stripe.Resource.Drawable.visa = global::com.syvetor.partner.syrebex.Resource.Drawable.visa;
			global::Stripe.Resource.Id.stripeCvc = global::com.syvetor.partner.syrebex.Resource.Id.stripeCvc;
			global::Stripe.Resource.Id.stripeExpiration = global::com.syvetor.partner.syrebex.Resource.Id.stripeExpiration;
			global::Stripe.Resource.Id.stripeImage = global::com.syvetor.partner.syrebex.Resource.Id.stripeImage;
			global::Stripe.Resource.Id.stripeLastFour = global::com.syvetor.partner.syrebex.Resource.Id.stripeLastFour;
			global::Stripe.Resource.Id.stripeLayoutOne = global::com.syvetor.partner.syrebex.Resource.Id.stripeLayoutOne;
			global::Stripe.Resource.Id.stripeLayoutTwo = global::com.syvetor.partner.syrebex.Resource.Id.stripeLayoutTwo;
			global::Stripe.Resource.Id.stripeNumber = global::com.syvetor.partner.syrebex.Resource.Id.stripeNumber;
			global::Stripe.Resource.Layout.stripeviewlayout = global::com.syvetor.partner.syrebex.Resource.Layout.stripeviewlayout;
			global::Stripe.Resource.String.library_name = global::com.syvetor.partner.syrebex.Resource.String.library_name;
		}
		
		public Resource() {
		}
		
		public class Animation {
			
			// aapt resource value: 0x7f040000
			public const int abc_fade_in = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_fade_out = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_grow_fade_in_from_bottom = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_popup_enter = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_popup_exit = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_shrink_fade_out_from_bottom = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abc_slide_in_bottom = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abc_slide_in_top = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int abc_slide_out_bottom = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int abc_slide_out_top = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int design_bottom_sheet_slide_in = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int design_bottom_sheet_slide_out = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int design_fab_in = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int design_fab_out = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int design_snackbar_in = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int design_snackbar_out = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int feedback_message_full_hide = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int feedback_message_full_show = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int infinite_alpha_pulse = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int points_enter = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int points_exit = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int slide_down = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int slide_up = 2130968598;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		public class Animator {
			
			// aapt resource value: 0x7f050000
			public const int design_appbar_state_list_animator = 2131034112;
			
			static Animator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animator() {
			}
		}
	}
}
#pragma warning restore 1591
