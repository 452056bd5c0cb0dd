/*
 * Shows one loyalty card, looked up by the id passed in the launching intent, as a detail screen.
 * Its layout and bottom button depend on the card's runtime type: pay-with-points card, offer, or
 * present. The activity also switches into a QR or digital-code validation view when the loyalty
 * controller calls ShowQrCode. Back, Done and OnDestroy all go through ExitFromValidationScreen or
 * notify the controller while that view is shown. Offers can be shared as an image through a
 * content URI. That URI is granted to receiving apps and revoked again on the next OnResume.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Backend;
using SyveTor.Content;
using SyveTor.Content.Model;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Core.UI;
using SyveTor.Hints;
using SyveTor.Loyalty;
using SyveTor.Loyalty.Model;
using SyveTor.Messages;
using SyveTor.Offer;
using SyveTor.Offer.Model;
using SyveTor.Partner;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;
using TorriDor.Droid.Helpers;
using TorriDor.Droid.Images;
using TorriDor.Droid.Loyalty.Viewhelpers;
using TorriDor.Droid.Utils.Androidextensions;
using System;
using Android.Content.PM;
using Android.Support.V4.Content;
using Java.IO;
using System.Threading.Tasks;
using Android.Graphics;

namespace TorriDor.Droid.Loyalty
{
	[Activity(Theme = "@style/LPTransparentStatusBar", ScreenOrientation = ScreenOrientation.Portrait,
			  LaunchMode = LaunchMode.SingleTop)]
	public class CardActivity : BaseActivity, IPointsUpdatable
	{
		/// <summary>
		/// Intent extra key for the card id. The OfferFrontend in this document fills it when it
		/// opens this screen.
		/// </summary>
		public const string CardId = "CARD_ID";

		private CardActivityView _views;
		private View _topPointsView;
		private TextView _topPointsTextView;
		/// <summary>
		/// True only for Present and PayWithPointsCard cards. Together with a feature flag, it
		/// decides whether the toolbar points counter is visible.
		/// </summary>
		private bool _showPointsAction;
		private Card _card;
		private IMenuItem _shareItem;
		/// <summary>
		/// Holds the last shared image URI, so that OnResume can revoke the read permission granted
		/// for it.
		/// </summary>
		private Android.Net.Uri _imageUri;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.activity_card);
			_views = new CardActivityView(this);
			InitPointsView();

			// A missing extra gives -1, which is passed straight to GetCard.
			var cardId = Intent.GetIntExtra(CardId, -1);
			_card = BaseModule<ContentModule, ContentModel>.Instance.GetCard(cardId);
			// With no card the activity stays open with only the layout and points view set up.
			// OnPostResume and the menu code tolerate the null _card.
			if (_card == null)
			{
				LpLogger.LOG_E($"Card not found id: {cardId}");
				return;
			}
			InitCardContent();
			_views.SetImage(_card.BigImage);
			// Read later by OnCreateOptionsMenu, so it must be set before the menu is built.
			_showPointsAction = _card is Present || _card is PayWithPointsCard;
		}


		private void InitPointsView()
		{
			_topPointsView = ToolbarExtension.InflatePointsView(this);
			_topPointsTextView = _topPointsView.FindViewById<TextView>(Resource.Id.points_count);
			Color color = new Color(ContextCompat.GetColor(this, Android.Resource.Color.White));
			_topPointsView.FindViewById<TextView>(Resource.Id.points_count).SetTextColor(color);
			_topPointsView.FindViewById<TextView>(Resource.Id.points_icon).SetTextColor(color);

		}

		protected override void OnPostResume()
		{
			base.OnPostResume();
			// Hints, the screen-shown report and queued messages all need a card, so they are
			// skipped when lookup failed.
			if (_card == null)
			{
				return;
			}
			BaseModule<HintsModule, HintsModel>.Instance.ShowGetPresentHint(_card.Id);
			BaseModule<BackendModule, BackendModel>.Instance.Controller.OnShownScreen(ScreenType);

			BaseModule<MessagesModule, MessagesModel>.Instance.ShowNextMessage();
		}

		public override ApplicationScreenType ScreenType
		{
			// The first matching type wins, tested in this order. A null card falls through to
			// Default.
			get
			{
				if (_card is Present)
				{
					return ApplicationScreenType.PresentScreen;
				}

				if (_card is OfferCard)
				{
					return ApplicationScreenType.OfferScreen;
				}

				if (_card is PayWithPointsCard)
				{
					return ApplicationScreenType.PayWithPointsCardScreen;
				}
				if (_card is BonusCard)
				{
					return ApplicationScreenType.BonusCardScreen;
				}
				return ApplicationScreenType.Default;
			}
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.app_toolbar_menu, menu);
			// The share item starts hidden. ShowShareButton reveals it only after _shareItem is
			// assigned, which is why that call comes last.
			menu.FindItem(Resource.Id.action_share).SetVisible(false);
			menu.FindItem(Resource.Id.action_points).SetActionView(_topPointsView);
			// The points counter shows only if the "hide_points_everywhere" feature is off and the
			// card type allows it.
			menu.FindItem(Resource.Id.action_points).SetVisible(!Engine.Instance.IsFeatureActive("hide_points_everywhere") && _showPointsAction);
			_shareItem = menu.FindItem(Resource.Id.action_share);
			_shareItem.SetTitle(I18N.SHARE_TO_FRIENDS_BUTTON);
			ShowShareButton();
			return base.OnCreateOptionsMenu(menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Sharing is started without awaiting it. The selection still falls through to the
			// base handler.
			if (item == _shareItem)
			{
				SharePreviewImage();
			}

			return base.OnOptionsItemSelected(item);
		}

		private async Task SharePreviewImage()
		{
			// The share item is made visible only for OfferCard cards, so this cast matches
			// whenever the item can be tapped.
			var intent = await GetShareActionIntent(_card as OfferCard);
			StartActivity(Intent.CreateChooser(intent, I18N.SHARE_TO_FRIENDS_BUTTON));
		}

		private void ShowShareButton()
		{
			if (Engine.Instance.IsFeatureActive("share-offers") && _card is OfferCard && _shareItem != null)
			{
				_shareItem.SetVisible(true);
			}
		}

		private async Task<Intent> GetShareActionIntent(OfferCard card)
		{
			// The intent always carries the share text. The image stream is attached only when the
			// preview image is already downloaded and saving it to a file yields a non-blank path.
			var intent = new Intent(Intent.ActionSend);
			intent.SetType("image/*");
			var text = card.GetTextToShare(PartnerModule.Instance.ApplicationName);
			intent.PutExtra(Intent.ExtraText, text);
			if (card.PreviewImage.IsDownloaded())
			{
				try
				{
					var imageLoader = AndroidImageLoader.Get(card.PreviewImage);
					if (imageLoader != null)
					{
						var path = await imageLoader.SaveAsFileAsync("shared_offer.jpg");
						if (!string.IsNullOrWhiteSpace(path))
						{
							File file = new File(path);
							// The saved file is exposed through the app's FileProvider, using the
							// package name plus ".provider" as authority, instead of as a raw file
							// path.
							_imageUri = FileProvider.GetUriForFile(this, Application.PackageName + ".provider", file);
							intent.PutExtra(Intent.ExtraStream, _imageUri);
							intent.AddFlags(ActivityFlags.GrantReadUriPermission);
							// The flag alone covers the direct receiver. The chooser can hand the
							// intent to any matching app, so read access is also granted
							// explicitly to every package that resolves it.
							GrantUriForIntent(intent, _imageUri);
						}
					}
				}
				catch (Exception e)
				{
					// A failure here only drops the image. The text-only intent is still returned
					// and shared.
					LpLogger.LOG_W("Problems while generating image for share intent", e);
				}
			}
			return intent;
		}

		private void GrantUriForIntent(Intent intent, Android.Net.Uri uri)
		{
			foreach (var resolveInfo in PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly))
			{
				var packageName = resolveInfo.ActivityInfo.PackageName;
				GrantUriPermission(packageName, uri, ActivityFlags.GrantReadUriPermission);
			}
		}

		protected override void OnResume()
		{
			base.OnResume();
			//revoke temporal permission for share action
			if (_imageUri != null)
			{
				RevokeUriPermission(_imageUri, ActivityFlags.GrantReadUriPermission);
			}
			// The toolbar counter is refreshed from the loyalty model on every resume, for example
			// after returning from another screen.
			string amount = BaseModule<LoyaltyModule, LoyaltyModel>.Instance.GetPointsAmount().ToString();
			UpdatePoints(amount);
		}

		public void ShowQrCode(byte[] qrCode, string qrCodeStr, Card card, string qrCodeHintText,
			QrCodeType qrCodeType, string digitalValidationCode = null)
		{
			// Calls for a card other than the one shown are ignored.
			if (_card.Equals(card))
			{
				// In validation mode the bottom button becomes Done and routes to
				// ExitFromValidationScreen.
				_views.SetUpNavigationButton(I18N.DONE, ExitFromValidationScreen, rightAlignedButton: false, showSwipeHint: true);
				_views.QrCodeContainer.SetHintText(qrCodeHintText);
				_views.QrCodeContainer.QrCodeType = qrCodeType;

				// Refresh shows a progress bar and asks the controller for the digital code again
				// by the QR string.
				_views.QrCodeContainer.RefreshButton.Click += async (sender, args) =>
				{
					_views.QrCodeContainer.ShowProgressBar();
					await BaseModule<LoyaltyModule, LoyaltyModel>.Instance.Controller.ShowDigitalCodeOnLoyaltyCardScreen(qrCodeStr);
				};

				// A Digital type with an empty code shows the refresh button instead of digits. A
				// Placeholder type is always passed to SetDigits, even with a null code.
				if (qrCodeType == QrCodeType.Placeholder || qrCodeType == QrCodeType.Digital)
				{
					if (qrCodeType == QrCodeType.Digital && string.IsNullOrEmpty(digitalValidationCode))
					{
						_views.QrCodeContainer.ShowRefreshButton();
					}
					else
					{
						_views.QrCodeContainer.SetDigits(digitalValidationCode);
					}
				}

				var attributes = Window.Attributes;
				// 1f is the maximum window brightness and is applied while the code is displayed.
				attributes.ScreenBrightness = 1f;
				Window.Attributes = attributes;

				ImageShower.ShowInto(this, qrCode, _views.QrCodeContainer.QrCode);

				_views.ShowQrCode();
			}
		}

		/// <summary>
		/// Used both by the Done button and by Back while the code is shown. Present cards bought
		/// for points and pay-with-points cards are handed to the controller; every other card
		/// simply goes back.
		/// </summary>
		private void ExitFromValidationScreen(object sender, EventArgs eventArgs)
		{
			if (_card is Present presentCard)
			{
				if (presentCard.IsCardForPoints())
				{
					BaseModule<LoyaltyModule, LoyaltyModel>.Instance.Controller.OnClickedDoneButtonOnPresentValidationScreen();
				}
				else
				{
					// This calls base.OnBackPressed, not the override, which would route back here
					// while the code is still shown.
					base.OnBackPressed();
				}
				return;
			}

			if (_card is PayWithPointsCard)
			{
				BaseModule<LoyaltyModule, LoyaltyModel>.Instance.Controller.OnClickedDoneButtonOnPayWithPointsCardValidationScreen();
			}
			else
			{
				base.OnBackPressed();
			}
		}

		public override void OnBackPressed()
		{
			// While the validation view is visible, Back follows the same exit path as Done
			// instead of closing the screen directly.
			if (_views.QrCodeShown)
			{
				ExitFromValidationScreen(null, null);
			}
			else
			{
				base.OnBackPressed();
			}
		}

		protected override void OnDestroy()
		{
			// If the activity is destroyed while the code is still shown, the controller is told
			// that validation ended for this card.
			if (_views.QrCodeShown)
			{
				BaseModule<LoyaltyModule, LoyaltyModel>.Instance.Controller.OnValidationScreenClosed(_card);
			}

			base.OnDestroy();
		}

		private void InitCardContent()
		{
			// The PayWithPointsCard case is tested before the general Card case, so such cards get
			// the Pay button and their own title instead of the card-preview layout.
			switch (_card)
			{
				case PayWithPointsCard card:
					_views.SetUpNavigationButton(I18N.PAY, async (x, y) => await BaseModule<LoyaltyModule, LoyaltyModel>.Instance.Controller.OnClickedAsync(card), rightAlignedButton: false, showSwipeHint: true);
                    _views.SetDescription(card.Description, null);
					_views.Title = card.ShortTitle;
					break;
				case Card card:
					_views.Title = _card.PreviewText;
					switch (card)
					{
						case OfferCard offerCard:
							// An offer's button is chosen in priority order: call, then open URL,
							// then item link. With none of these, SetUpNavigationButton receives
							// null text and handler.
							if (offerCard.CallButtonOffer != null)
							{
								_views.SetUpNavigationButton(offerCard.CallButtonOffer.Text, (sender, args) => BaseModule<OfferModule, OfferModel>.Instance.Controller.MakeCall(offerCard.CallButtonOffer), rightAlignedButton: false, showSwipeHint: true);
								_views.SetDescription(_card.ShortDescription, offerCard.OfferDetails);
							}
							else if (offerCard.OpenUrlButtonOffer != null)
							{
								_views.SetUpNavigationButton(offerCard.OpenUrlButtonOffer.Text, async (sender, args) => await BaseModule<OfferModule, OfferModel>.Instance.Controller.OpenUrlFromOffer(offerCard.OpenUrlButtonOffer), rightAlignedButton: false, showSwipeHint: true);
								_views.SetDescription(_card.ShortDescription, offerCard.OfferDetails);
							}
							else if (offerCard.DoItemButtonLink != null)
							{
								_views.SetUpNavigationButton(offerCard.DoItemButtonLink.Text, (sender, args) => offerCard.DoItemButtonLink.OnClicked(), rightAlignedButton: false, showSwipeHint: true);
								_views.SetDescription(offerCard.ShortDescription, offerCard.OfferDetails);
							}
							else
							{
								_views.SetUpNavigationButton(null, null, rightAlignedButton: false, showSwipeHint: true);
								_views.SetDescription(_card.ShortDescription, offerCard.OfferDetails);
							}
							break;
						case Present presentCard:
							// The out value is an older price that is passed to the button
							// together with the current price text.
							var priceText = presentCard.GetPriceInPointsTextToShow(out var old);

							var needToShowButton = false;

							// A custom unavailable reason wins over the enable-interval message.
							// Only when neither applies is needToShowButton set.
							if (presentCard.NeedToShowUnableUseCustomReason())
							{
								_views.SetUnableToUseCustom(presentCard.PresentUseConditionUnableCustomReason);
							}
							else if (presentCard.NeedToShowEnableIntervalForUsing())
							{
								var intervalForUsingValue = presentCard.GetIntervalForUsingValue();
								_views.SetUnableToUseCustom(string.Format(I18N.PRESENT_WILL_BE_ENABLED_AT, intervalForUsingValue));
							}
							else
							{
								needToShowButton = true;
							}

							// The Redeem button is set up in every case. needToShowButton only
							// controls the swipe hint.
							_views.SetUpNavigationButton(I18N.REDEEM, RedeemPresent, rightAlignedButton: false, showSwipeHint: needToShowButton, priceText: priceText, oldPrice: old);

							_views.SetDescription(_card.ShortDescription, presentCard.OfferDetails);
							break;
					}
					break;
				default:
					return;
			}
		}

		private void RedeemPresent(object sender, EventArgs args)
		{
			// ClickPreventer gates repeated taps. A blocked tap does nothing.
			if (ClickPreventer.CanUse())
			{
				// The cast holds because this handler is wired only in the Present case. The
				// screen closes only if the controller reports a successful redeem.
				var redeemed = BaseModule<LoyaltyModule, LoyaltyModel>.Instance.Controller.OnClickedGetPresentOnPresentScreen((Present) _card);
				if (redeemed)
				{
					Finish();
				}
			}
		}

		public void ShowDigitalCodeContainer(string code)
		{
			// The same rule as in ShowQrCode applies: an empty code shows the refresh button,
			// otherwise the digits are displayed.
			if (string.IsNullOrEmpty(code))
			{
				_views.QrCodeContainer.ShowRefreshButton();
			}
			else
			{

				_views.QrCodeContainer.SetDigits(code);
			}
		}

		public void UpdatePoints(string amount)
		{
			// The points view is created in OnCreate. The check covers calls made before then.
			if (_topPointsTextView != null)
			{
				_topPointsTextView.Text = amount;
			}
		}
	}
}
