/*
 * Sets up the special card layout by finding its content text, image and price views. Only when
 * customization is supplied does it place the price label by the configured position, give it a
 * matching background and apply the shared card style.
 */
using Android.Widget;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using TorriDor.Droid.Utils.Androidextensions;
using static Android.Widget.FrameLayout;

namespace TorriDor.Droid.Main.MainScreen.CardContainers
{
    public class SpecialCardContainer : CardViewContainer
    {
        public SpecialCardContainer() : base(Resource.Layout.special_card)
        {
        }

        public override void Setup(ParentSectionCustomization customizationInfo)
        {
            // Here the content text view serves as the card's Label.
            Label = View.FindViewById<TextView>(Resource.Id.contentText);
            Image = View.FindViewById<ImageView>(Resource.Id.image);
            CardPrice = View.FindViewById<TextView>(Resource.Id.priceText);

            if (customizationInfo != null)
            {
                var cardPriceLayout = CardPrice.LayoutParameters as LayoutParams;
                cardPriceLayout.Gravity = GetGravityPriceIcon(customizationInfo.PriceLabelPosition);
                CardPrice.SetBackground(GetPriceLabelBackground(View.Context, customizationInfo.PriceLabelPosition));
                SetCardStyle(customizationInfo);
            }
        }
    }
}
