/*
 * Fills in the default card style: Setup looks up the image, label, price and two badge views,
 * then positions and colours the price and offer-period labels from the customization. Bind adds a
 * second badge on top of the base binding. Setup must run after Inflate and before Bind.
 */
using Android.Widget;

using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using SyveTor.Core.Texts;
using SyveTor.Loyalty.Model;

using TorriDor.Droid;
using TorriDor.Droid.Utils;
using TorriDor.Droid.Utils.Androidextensions;
using TorriDor.Droid.Screens;

namespace TorriDor.Droid.Main.MainScreen.CardContainers {
	public class DefaultCardContainer : CardViewContainer {
		/// <summary>
		/// A separate badge for the "soon" text or a debug card id, not the offer period.
		/// </summary>
		private TextView _periodBage;

		public DefaultCardContainer() : base(Resource.Layout.container_card_default) {
		}

		public override void Setup(ParentSectionCustomization customizationInfo) {
			Image = View.FindViewById<ImageView>(Resource.Id.img_default);
			Label = View.FindViewById<TextView>(Resource.Id.lbl_default);
			CardPrice = View.FindViewById<TextView>(Resource.Id.lbl_bottom);
			// Description is never looked up here, so the base SetDescription does nothing for
			// this style.
			_periodBage = View.FindViewById<TextView>(Resource.Id.periodBage);

			PeriodBageOffer = View.FindViewById<TextView>(Resource.Id.offerPeriod);

			// With no customization, the labels keep their layout defaults and no card style is
			// applied.
			if (customizationInfo != null) {
				(CardPrice.LayoutParameters as Android.Widget.FrameLayout.LayoutParams)
					.Gravity = GetGravityPriceIcon(customizationInfo.PriceLabelPosition);
				CardPrice.SetBackground(GetPriceLabelBackground(View.Context, customizationInfo.PriceLabelPosition));
				SetCardStyle(customizationInfo);

				(PeriodBageOffer.LayoutParameters as Android.Widget.FrameLayout.LayoutParams)
					.Gravity = GetGravityPriceIcon(customizationInfo.InfoLabelPosition);
				PeriodBageOffer.SetBackground(GetInfoBadgeLabelBackground(View.Context, customizationInfo.InfoLabelPosition));
			}
		}

		public override void Bind(Card card) {
			base.Bind(card);
			// The "soon" text comes first; the debug card id shows only when it does not apply,
			// and otherwise the badge is removed from the layout.
			if (card is Present present && present.NeedToShowUnableUseCustomReason())
			{
				_periodBage.Visibility = Android.Views.ViewStates.Visible;
				_periodBage.Text = I18N.SOON;
			}
			else if (DebugConfigurations.ShowCouponId)
			{
				_periodBage.Visibility = Android.Views.ViewStates.Visible;
				_periodBage.Text = card.Id.ToString();
			}
			else
			{
				_periodBage.Visibility = Android.Views.ViewStates.Gone;
			}
		}
	}
}
