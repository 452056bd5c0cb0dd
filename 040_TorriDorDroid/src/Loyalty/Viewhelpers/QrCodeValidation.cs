using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using SyveTor.Loyalty.Model;

namespace TorriDor.Droid.Loyalty.Viewhelpers
{
	/// <summary>
	/// The code to show at the till: the QR image, the digits under it with their hint, and the
	/// refresh button and progress for a digital code that has to be fetched.
	/// </summary>
	public class QrCodeValidation : LinearLayout
	{
		public QrCodeValidation(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public QrCodeType QrCodeType { get; set; }

		public ImageView QrCode => FindViewById<ImageView>(Resource.Id.qr_code);

		public TextView CodeDigitalText => FindViewById<TextView>(Resource.Id.code_digital_text);

		public TextView CodeDigitalHintText => FindViewById<TextView>(Resource.Id.code_digital_hint_text);

		public Button RefreshButton => FindViewById<Button>(Resource.Id.refresh_button);

		public void SetHintText(string text)
		{
			CodeDigitalHintText.Text = text;
		}

		public void SetDigits(string digits)
		{
			FindViewById(Resource.Id.progress_bar).Visibility = ViewStates.Gone;
			RefreshButton.Visibility = ViewStates.Gone;
			CodeDigitalText.Text = digits;
			CodeDigitalText.Visibility = ViewStates.Visible;
		}

		public void ShowRefreshButton()
		{
			FindViewById(Resource.Id.progress_bar).Visibility = ViewStates.Gone;
			CodeDigitalText.Visibility = ViewStates.Gone;
			RefreshButton.Visibility = ViewStates.Visible;
		}

		public void ShowProgressBar()
		{
			RefreshButton.Visibility = ViewStates.Gone;
			FindViewById(Resource.Id.progress_bar).Visibility = ViewStates.Visible;
		}
	}
}
