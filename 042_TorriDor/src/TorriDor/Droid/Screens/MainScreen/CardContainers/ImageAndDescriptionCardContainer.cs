/*
 * Sets up the image-and-information card, which has a description, image, price and label but no
 * period badge. Setup finds these views and makes the image frame as wide as the card is tall.
 * Only when customization is given does it place and skin the price label and apply the card
 * style.
 */
using Android.Widget;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using TorriDor.Droid.Utils.Androidextensions;
using static Android.Widget.FrameLayout;

namespace TorriDor.Droid.Main.MainScreen.CardContainers
{
    public class ImageAndDescriptionCardContainer : CardViewContainer
    {
        public ImageAndDescriptionCardContainer() : base(Resource.Layout.customized_card_image_information)
        {
        }

        public override void Setup(ParentSectionCustomization customizationInfo)
        {
            Description = View.FindViewById<TextView>(Resource.Id.description);
            Image = View.FindViewById<ImageView>(Resource.Id.image);
            CardPrice = View.FindViewById<TextView>(Resource.Id.priceText);
            Label = View.FindViewById<TextView>(Resource.Id.labelImageInformationCardView);

            // Copies the root view's layout height into the frame's layout width, so a card laid
            // out 200 px tall gets a 200 px wide frame. This runs whether or not customization is
            // given.
            View.FindViewById<FrameLayout>(Resource.Id.frame).LayoutParameters.Width = View.LayoutParameters.Height;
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
