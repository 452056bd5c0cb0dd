/*
 * Sets up the plain full-image card by finding its image, price and period badge views. When
 * customization is present, it places the price and badge by their configured positions, gives
 * each a background built for that position, and applies the shared card style.
 */
using Android.Widget;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using TorriDor.Droid.Utils.Androidextensions;
using static Android.Widget.FrameLayout;

namespace TorriDor.Droid.Main.MainScreen.CardContainers
{
    public class FullImageCardContainer : CardViewContainer
    {
        /// <summary>
        /// The layout id defaults to the plain full-image layout, and subclasses pass their own so
        /// the same base wiring serves several layouts.
        /// </summary>
        public FullImageCardContainer(int layoutId = Resource.Layout.customized_card_full_image) : base(layoutId) { }

        public override void Setup(ParentSectionCustomization customizationInfo)
        {
            Image = View.FindViewById<ImageView>(Resource.Id.image_cell);
            CardPrice = View.FindViewById<TextView>(Resource.Id.priceText);
            PeriodBageOffer = View.FindViewById<TextView>(Resource.Id.period_badge_offer);
            // With null customization the views keep whatever gravity and background the layout
            // resource defines.
            if (customizationInfo != null)
            {
                var cardPriceLayout = CardPrice.LayoutParameters as LayoutParams;
                cardPriceLayout.Gravity = GetGravityPriceIcon(customizationInfo.PriceLabelPosition);
                CardPrice.SetBackground(GetPriceLabelBackground(View.Context, customizationInfo.PriceLabelPosition));
                SetCardStyle(customizationInfo);

                var periodBadgeOfferLayout = PeriodBageOffer.LayoutParameters as LayoutParams;
                periodBadgeOfferLayout.Gravity = GetGravityPriceIcon(customizationInfo.InfoLabelPosition);
                PeriodBageOffer.SetBackground(GetInfoBadgeLabelBackground(View.Context, customizationInfo.InfoLabelPosition));
            }
        }
    }
}
