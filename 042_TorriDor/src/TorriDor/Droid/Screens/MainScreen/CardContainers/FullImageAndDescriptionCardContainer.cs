/*
 * Sets up the full-image card variant that also shows a text label, using its own layout resource.
 * Setup repeats the parent's view lookups and adds the label. Only when customization is supplied
 * does it place and skin the price and info badges and apply the shared card style.
 */
using Android.Widget;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using TorriDor.Droid.Utils.Androidextensions;
using static Android.Widget.FrameLayout;

namespace TorriDor.Droid.Main.MainScreen.CardContainers
{
    public class FullImageAndDescriptionCardContainer : FullImageCardContainer
    {
        /// <summary>
        /// Passes its own layout id to the parent's optional-parameter constructor in place of the
        /// default full-image layout.
        /// </summary>
        public FullImageAndDescriptionCardContainer() : base(Resource.Layout.customized_card_full_image_description)
        {
        }

        public override void Setup(ParentSectionCustomization customizationInfo)
        {
            Image = View.FindViewById<ImageView>(Resource.Id.image_cell);
            CardPrice = View.FindViewById<TextView>(Resource.Id.priceText);
            Label = View.FindViewById<TextView>(Resource.Id.menu_item_tv);
            PeriodBageOffer = View.FindViewById<TextView>(Resource.Id.period_badge_offer);
            if (customizationInfo != null)
            {
                // Gravity is written into the existing FrameLayout params object in place, and the
                // same position value also chooses the matching background.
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
