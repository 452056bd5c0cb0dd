using System;
using Android.App;
using Android.Views;
using Android.Widget;
using SyveTor.Images.Model;
using TorriDor.Droid.Helpers;
using TorriDor.Droid.Loyalty.Viewhelpers;

namespace TorriDor.Droid.Loyalty
{
	/// <summary>
	/// The views of the card screen (activity_card): the card's image, title, description and
	/// details, the reason it can't be used, the navigation button with the price, and the code
	/// container shown on validation.
	/// </summary>
	public class CardActivityView
	{
		private readonly Activity _activity;
		private readonly Button _navigationButton;
		private EventHandler _navigationHandler;

		public QrCodeValidation QrCodeContainer { get; }

		public bool QrCodeShown => QrCodeContainer.Visibility == ViewStates.Visible;

		public CardActivityView(Activity activity)
		{
			_activity = activity;
			_navigationButton = activity.FindViewById<Button>(Resource.Id.navigation_button);
			QrCodeContainer = activity.FindViewById<QrCodeValidation>(Resource.Id.qr_code_container);
		}

		public string Title
		{
			set => SetText(Resource.Id.card_title, value);
		}

		public void SetImage(LPImage image)
		{
			if (image != null)
			{
				AndroidImageLoader.Get(image, _activity, _activity.FindViewById<ImageView>(Resource.Id.card_image)).Show();
			}
		}

		public void SetDescription(string description, string details)
		{
			SetText(Resource.Id.card_description, description);
			SetText(Resource.Id.card_details, details);
		}

		public void SetUnableToUseCustom(string reason)
		{
			SetText(Resource.Id.unable_to_use, reason);
		}

		/// <summary>
		/// The button below the card; without a text it is hidden. The price (struck through when
		/// it is an old price) shows beside it.
		/// </summary>
		public void SetUpNavigationButton(string text, EventHandler handler, bool rightAlignedButton, bool showSwipeHint,
			string priceText = null, bool oldPrice = false)
		{
			if (_navigationHandler != null)
			{
				_navigationButton.Click -= _navigationHandler;
			}
			_navigationHandler = handler;
			_navigationButton.Text = text;
			_navigationButton.Visibility = string.IsNullOrEmpty(text) ? ViewStates.Gone : ViewStates.Visible;
			_navigationButton.Enabled = showSwipeHint;
			if (handler != null)
			{
				_navigationButton.Click += handler;
			}
			SetText(Resource.Id.price_text, priceText);
		}

		/// <summary>
		/// The code takes the place of the card's description and image.
		/// </summary>
		public void ShowQrCode()
		{
			foreach (var id in new[] { Resource.Id.card_image, Resource.Id.card_description, Resource.Id.card_details, Resource.Id.price_text, Resource.Id.unable_to_use })
			{
				_activity.FindViewById(id).Visibility = ViewStates.Gone;
			}
			// The code is square: the container grows to its width, then wraps its content.
			new QrCodeAnimation(QrCodeContainer).Expand(QrCodeContainer.Width);
		}

		private void SetText(int id, string text)
		{
			var view = _activity.FindViewById<TextView>(id);
			view.Text = text;
			view.Visibility = string.IsNullOrEmpty(text) ? ViewStates.Gone : ViewStates.Visible;
		}
	}
}
