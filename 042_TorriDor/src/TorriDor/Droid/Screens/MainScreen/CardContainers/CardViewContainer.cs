/*
 * Base class for the main-screen card views: the instance Inflate creates a view sized and placed
 * by an LpRect, a subclass's Setup finds its child views and applies the section customization,
 * and Bind fills those views from a Card. View and _lpRect are set only by the instance Inflate
 * and are read by the styling, border and corner code, so Inflate must run before Setup and Bind.
 * Static helpers pick the subclass for a card style and build label gravity and backgrounds. Child
 * views may be left null, and each setter then does nothing.
 */
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using SyveTor.Images.Model;
using SyveTor.Core.Texts;
using SyveTor.Core.UI;
using SyveTor.Loyalty.Model;
using SyveTor.Offer.Model;
using SyveTor.TieredLoyalty;
using SyveTor.TieredLoyalty.Model;

using TorriDor.Droid.Customviews;
using TorriDor.Droid.Helpers;
using TorriDor.Droid.Utils;
using TorriDor.Droid.Utils.Androidextensions;

namespace TorriDor.Droid.Main.MainScreen.CardContainers {
	public abstract class CardViewContainer {
		private readonly int _layoutId;

		private LpRect _lpRect;

		protected Android.Views.View View;
		protected TextView PeriodBageOffer;

		protected CardViewContainer(int layoutId) {
			_layoutId = layoutId;
		}

		public abstract void Setup(ParentSectionCustomization customizationInfo);

		protected void SetCardStyle(ParentSectionCustomization customization) {
			// Views that are not a CardView get no elevation, border or corner styling.
			if (View is CardView card == false) return;

			ParentSectionCustomization.CardsBorders border = customization.CardsBorder;
			// Stays 0 for any border value the switch does not list.
			int elevation = 0;

			card.PreventCornerOverlap = false;
			card.UseCompatPadding = false;

			switch (border) {
				case ParentSectionCustomization.CardsBorders.None:
					elevation = card.Context.Resources.GetDimensionPixelSize(Resource.Dimension.elevation_small);
					break;
				case ParentSectionCustomization.CardsBorders.Borders:
					elevation = card.Context.Resources.GetDimensionPixelSize(Resource.Dimension.elevation_small);
					SetCardBorder();
					break;
				case ParentSectionCustomization.CardsBorders.Shadows:
					elevation = card.Context.Resources.GetDimensionPixelSize(Resource.Dimension.elevation_medium);
					break;
				case ParentSectionCustomization.CardsBorders.BordersWithShadows:
					elevation = card.Context.Resources.GetDimensionPixelSize(Resource.Dimension.elevation_medium);
					SetCardBorder();
					break;
			}

			// Setting the maximum to the same value keeps the card's elevation fixed at the chosen
			// level.
			card.CardElevation = elevation;
			card.MaxCardElevation = elevation;

			// Corners come last because they read _lpRect.CornerRadius, which the instance Inflate
			// stores.
			SetCorners(customization);
		}

		private void SetCardBorder() {
			View.Foreground = GetBorderDrawable();
		}

		public static GravityFlags GetGravityPriceIcon(ParentSectionCustomization.LabelPositions priceLabelPosition) {
			switch (priceLabelPosition) {
				case ParentSectionCustomization.LabelPositions.TopLeft:
					return GravityFlags.Left | GravityFlags.Top; // 51
				case ParentSectionCustomization.LabelPositions.TopRight:
					return GravityFlags.Right | GravityFlags.Top; // 53
				case ParentSectionCustomization.LabelPositions.BottomLeft:
					return GravityFlags.Left | GravityFlags.Bottom; // 83
				case ParentSectionCustomization.LabelPositions.BottomRight:
					return GravityFlags.Right | GravityFlags.Bottom; // 85
				default:
					return GravityFlags.NoGravity;
			}
		}

		/// <summary>
		/// The info badge and the price label share one shape and differ only in fill colour.
		/// </summary>
		public static Drawable GetInfoBadgeLabelBackground(Android.Content.Context context, ParentSectionCustomization.LabelPositions labelPosition) {
			GradientDrawable drawable = GetLabelBackground(context, labelPosition);
			drawable.SetColor(context.GetColorEx(Customization.Global.BadgeInfoLabels));

			return drawable;
		}

		public static Drawable GetPriceLabelBackground(Android.Content.Context context, ParentSectionCustomization.LabelPositions labelPosition) {
			GradientDrawable drawable = GetLabelBackground(context, labelPosition);
			drawable.SetColor(context.GetColorEx(Customization.Global.BadgePriceLabels));

			return drawable;
		}

		private static GradientDrawable GetLabelBackground(Android.Content.Context context, ParentSectionCustomization.LabelPositions labelPosition) {
			GradientDrawable drawable = new GradientDrawable();
			drawable.SetShape(ShapeType.Rectangle);

			// Half the dimension's pixel size; for example, 16 px gives 8.
			float cornerRadius = context.Resources.GetDimensionPixelSize(Resource.Dimension.card_price_label_radius) / 2F;

			// The radii are x,y pairs for top-left, top-right, bottom-right and bottom-left. Left
			// positions round only the right-hand corners, so the label's flat side meets the
			// card's left edge, and right positions mirror this. Other positions keep square
			// corners.
			switch (labelPosition) {
				case ParentSectionCustomization.LabelPositions.TopLeft:
				case ParentSectionCustomization.LabelPositions.BottomLeft:
					drawable.SetCornerRadii(new[] { 0F, 0F, cornerRadius, cornerRadius, cornerRadius, cornerRadius, 0F, 0F });
					break;
				case ParentSectionCustomization.LabelPositions.TopRight:
				case ParentSectionCustomization.LabelPositions.BottomRight:
					drawable.SetCornerRadii(new[] { cornerRadius, cornerRadius, 0F, 0F, 0F, 0F, cornerRadius, cornerRadius });
					break;
			}

			return drawable;
		}

		/// <summary>
		/// Returns null for a style not listed, so callers must check the result.
		/// </summary>
		public static CardViewContainer CreateContainerByCardStyle(ParentSectionCustomization.CardsStyles cardsStyle) {
			switch (cardsStyle) {
				case ParentSectionCustomization.CardsStyles.Default:
					return new DefaultCardContainer();
				case ParentSectionCustomization.CardsStyles.Special:
					return new SpecialCardContainer();
				case ParentSectionCustomization.CardsStyles.WithImageAndLeftDescription:
					return new ImageAndDescriptionCardContainer();
				case ParentSectionCustomization.CardsStyles.FullWithDescription:
					return new FullImageAndDescriptionCardContainer();
				case ParentSectionCustomization.CardsStyles.FullWithoutDescription:
					return new FullImageCardContainer(Resource.Layout.container_card_full_image);
				default:
					return null;
			}
		}

		public static View Inflate(int layoutId, ViewGroup parent, LpRect rect) {
			// attachToRoot is false so the parent only supplies layout params, and the cast below
			// needs them to be margin params.
			View view = LayoutInflater.From(parent.Context).Inflate(layoutId, parent, false);
			ViewGroup.MarginLayoutParams layoutParams = (ViewGroup.MarginLayoutParams)view.LayoutParameters;
			// The float rect values are truncated, so 120.7 becomes 120.
			layoutParams.Height = (int)rect.Height;
			layoutParams.Width = (int)rect.Width;
			layoutParams.TopMargin = (int)rect.Top;
			layoutParams.LeftMargin = (int)rect.Left;

			return view;
		}

		public View Inflate(ViewGroup parent, LpRect rect) {
			// Stores the view and rect that the instance methods rely on later.
			View = Inflate(_layoutId, parent, rect);
			_lpRect = rect;

			return View;
		}

		public virtual void Bind(Card card) {
			ImageLoad(card.PreviewImage, card);

			// Only a Present decides whether a price is shown, and every other card hides it.
			if (card is Present) {
				string text = (card as Present)
					.GetPriceInPointsTextToShow(out
						bool showPrice);

				SetPrice(text, showPrice);
			}
			else {
				SetPrice("", false);
			}

			SetLabel(card.PreviewText);

			SetDescription(card.ShortDescription);

			// The tier card shows the guest's level after its own text, and what is left to the next.
			if (card is TieredLoyaltyCard tieredCard && !tieredCard.IsTieredLoyaltyV2Card) {
				SetLabel($"{TieredLoyaltyModule.Instance.LevelNamePrefix} {TieredLoyaltyModule.Instance.GetCurrentLevel()?.Name}");
				SetDescription(TieredLoyaltyModule.Instance.ToNextLevelDescription);
			}

			if (PeriodBageOffer != null) {

				if (card is OfferCard offer && offer.NeedToShowActualPeriodLabel(out string periodLabel))
				{
					PeriodBageOffer.Text = periodLabel;
					PeriodBageOffer.Visibility = ViewStates.Visible;
				}
				else
				{
					// Invisible keeps the badge's space in the layout, whereas the price uses
					// Gone.
					PeriodBageOffer.Visibility = ViewStates.Invisible;
				}
			}
		}

		private void SetLabel(string previewText) {
			if (Label != null)
				Label.Text = previewText;
		}

		private void SetDescription(string description) {
			if (Description != null)
				Description.Text = description;
		}

		protected void ImageLoad(LPImage image, Card card = null) {
			if (Image == null)
				return;

			// Animation is off, and the card Id, or -1 when there is no card, is handed to the
			// loader with the image.
			AndroidImageLoader loader = AndroidImageLoader.Get(image, Image);
			loader.Animate = false;

			if (card != null) {
				loader.Id = card.Id;
			}
			else {
				loader.Id = -1;
			}

			loader.Show();
		}

		private void SetPrice(string price, bool show) {
			if (CardPrice == null)
				return;

			if(show)
			{
				// The suffix is appended before the extension formats the text.
				CardPrice.SetTextWithLastSymbolCoin(price + " A");
				CardPrice.Visibility = ViewStates.Visible;
			}
			else
			{
				// Gone removes the price from the layout entirely.
				CardPrice.Visibility = ViewStates.Gone;
			}
		}

		private Drawable GetBorderDrawable() {
			int strokeWight = View.Resources.GetDimensionPixelSize(Resource.Dimension.border_width);
			Android.Graphics.Color borderColor = new Android.Graphics.Color(0, 0, 0, 15);

			GradientDrawable drawable = new GradientDrawable();
			drawable.SetShape(ShapeType.Rectangle);
			bool preventUseCorners = false;

			// On API levels below 21, a rounded full-image card whose layout is nearly square
			// keeps square border corners. For example, 200x195 gives a ratio of about 1.026,
			// which is within 0.05 of 1.
			if ((int)Android.OS.Build.VERSION.SdkInt < 21 && _lpRect.CornerRadius > 0) {
				if ((this is FullImageCardContainer || this is FullImageAndDescriptionCardContainer) && System.Math.Abs((float)View.LayoutParameters.Width / (float)View.LayoutParameters.Height - 1) <= 0.05F) {
					preventUseCorners = true;
				}
			}

			if (preventUseCorners == false) {
				// The stroke width is subtracted so the border follows the card's curve from
				// inside; a corner of 12 with a stroke of 2 gives 10.
				float radius = _lpRect.CornerRadius - strokeWight;
				drawable.SetCornerRadii(new[] { radius, radius, radius, radius, radius, radius, radius, radius });
			}

			// A transparent fill lets the border sit in the foreground over the card content.
			drawable.SetColor(View.Context.GetColorEx(Android.Resource.Color.Transparent));
			drawable.SetStroke(strokeWight, borderColor);

			return drawable;
		}

		private void SetCorners(ParentSectionCustomization customization) {
			if (View is CardView cardView == false)
				return;

			float radius = _lpRect.CornerRadius;

			cardView.Radius = radius;

			// Below API 21 the image is rounded itself, and one side is left square to suit the
			// card style.
			if ((int)Android.OS.Build.VERSION.SdkInt < 21) {
				if (Image is ImageRoundedView roundedImageView) {
					roundedImageView.CornerRadius = radius;

					if (customization.CardsStyle == ParentSectionCustomization.CardsStyles.Default) {
						roundedImageView.PreventRoundCornersSide = PreventRoundCornersSide.Bottom;
					}
					else if (customization.CardsStyle == ParentSectionCustomization.CardsStyles.Special ||
						customization.CardsStyle == ParentSectionCustomization.CardsStyles.WithImageAndLeftDescription) {
						roundedImageView.PreventRoundCornersSide = PreventRoundCornersSide.Right;
					}
				}
			}
        }
        
        /// <summary>
        /// Subclasses assign these in Setup; any left null makes the matching setter do nothing.
        /// </summary>
        protected TextView CardPrice { get; set; }
        protected TextView Label { get; set; }
        protected TextView Description { get; set; }
        protected ImageView Image { get; set; }
    }
}
