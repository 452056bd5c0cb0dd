/*
 * Abstract base for coupon cards that keeps a short description, offer details and the main-screen
 * counter state that the smart sort in ContentSectionsExtentions reads and updates. It also sets
 * the images, slideshow button text, screen element type and non-special status that subclasses
 * share.
 */
using System;
using SyveTor.Core.Texts;
using SyveTor.Backend.UI;
using SyveTor.Content.Model;
using SyveTor.Core.UI;
using SyveTor.Images.Model;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Model
{
	[Serializable]
	public abstract class Coupon : Card
	{
		public readonly string ShortDescription;
		public readonly string OfferDetails;
		public int ShownOnMainScreenCounter;
		/// <summary>
		/// Server-UTC milliseconds of the last counter bump; it starts at 0, so the first smart
		/// sort counts the counter and bumps it.
		/// </summary>
		public long ShownOnMainScreenCounterLastIncrementTimestamp;
		public bool WasUsedInMessageWithCard;

		public ActualPeriod ActualPeriod;

		public Coupon(int id, long version, string previewText, int sectionId, long priority, string imageUrl, string shortDescription,
			string offerDetails = null) : base(id, version, previewText, sectionId, priority, imageUrl)
		{
			ShortDescription = shortDescription;
			OfferDetails = offerDetails;
			ShownOnMainScreenCounter = 0;
			ShownOnMainScreenCounterLastIncrementTimestamp = 0;
			WasUsedInMessageWithCard = false;
		}

		public override LPImage CreatePreviewImage(string imageUrl)
		{
			// Only the preview image shows a placeholder, and both sizes come from the image size
			// controller.
			return new LPImage(Engine.Instance.Core.GetImageSizeController().GetPreviewIconSize(), imageUrl, "card-image") { NeedToShowPlaceholder = true };
		}

		public override LPImage CreateBigImage(string imageUrl)
		{
			return new LPImage(Engine.Instance.Core.GetImageSizeController().GetCardImageSize(), imageUrl, "card-image");
		}

		public override string GetBigSlideshowButtonText()
		{
			return I18N.MORE_INFO;
		}
		
		public override MainScreenElementType GetScreenCardType(ApplicationScreenType type)
		{
			return MainScreenElementType.SimpleCardElement;
		}

		public override bool IsSpecialCard()
		{
			return false;
		}
	}
}
