/*
 * Builds Content.SortedSections, the main-screen layout, from the flat Content.Sections list, and
 * adds, replaces and removes sections, each under content.LockObject. SortSections fills every
 * section with its eligible cards, attaches non-empty children to their parents, sorts both levels
 * by priority, and can re-rank the offers section. It then filters out empty parts and flattens
 * the result. FilterSections locks again while SortSections holds the lock, which C# lock allows
 * on the same thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Logger;
using SyveTor.Core.UI;
using SyveTor.Core.Utils;

namespace SyveTor.Core.Model
{
	public static class ContentSectionsExtentions
	{
		public static void SortSections(this Content content)
		{
			lock (content.LockObject)
			{
				// Null entries are dropped first because the loops below read Id and cards from
				// every section.
				content.Sections.RemoveAll((section) => section == null);

				// Cards must be assigned to every section before the child filter below, which
				// tests GetCards().Count.
				foreach (var section in content.Sections)
				{
					SetSortedCardsInSection(content, section);
				}

				List<ParentSection> parentSections = new List<ParentSection>();
				foreach (var parentSection in content.Sections.OfType<ParentSection>())
				{
					parentSection.ChildSections = new List<ChildSection>();
					foreach (var childSection in content.Sections.OfType<ChildSection>())
					{
						// A child joins a parent only when its ParentId matches and it received at
						// least one card, so empty children are never attached.
						if (childSection.ParentId != parentSection.Id || childSection.GetCards().Count == 0)
						{
							continue;
						}
						parentSection.ChildSections.Add(childSection);
					}

					parentSection.ChildSections.Sort(BaseSection.PriorityComparator);

					// Smart ranking runs only for the section whose Id equals OffersSectionId,
					// unless the disable-offers-smart-sort feature is active, and it needs
					// ChildSections already built above.
					if (parentSection.Id == content.OffersSectionId && !Engine.Instance.Partner.IsFeatureActive("disable-offers-smart-sort"))
					{
						SmartCardsInSectionSort(parentSection);
					}

					parentSections.Add(parentSection);
				}

				parentSections.Sort(BaseSection.PriorityComparator);

				FilterSections(content, parentSections);

				content.SortedSections = new List<Section>();
				foreach (var parentSection in parentSections)
				{
					if (parentSection.ChildSections.Count > 0)
					{
						// When at least one child section has cards, the parent's CardsCountToShow
						// becomes its full card count.
						if (parentSection.ChildSections.All(arg => arg.GetCards().Count == 0) == false)
						{
							parentSection.CardsCountToShow = parentSection.GetCards().Count;
						}
					}

					// The flattened list puts each parent directly before its children, in the
					// priority order sorted above.
					content.SortedSections.Add(parentSection);
					content.SortedSections.AddRange(parentSection.ChildSections.Cast<Section>());
				}
			}
		}

		// Расставляем карты по секциям
		private static void SetSortedCardsInSection(Content content, Section section)
		{
			// Replaces the section's cards with the matching, supported, main-screen cards from
			// AllShownCards, sorted by BaseCard.PriorityComparator.
			var rankedCardList = new List<BaseCard>();

			foreach (var card in content.AllShownCards.Where(card => card.SectionId == section.Id))
			{
				if (!Engine.Instance.Core.IsCardSupported(card))
				{
					continue;
				}

				if (!card.IsAvailableOnMainScreen())
				{
					LpLogger.LOG_I($"Card {card.Id} is not available in store");
					continue;
				}

				// A card without a connected balance is added once per Id. A balance-linked card
				// is added once per available unit, so AvailableCount 3 adds it three times and 0
				// adds none.
				if (card.GetConnectedBalance() == null)
				{
					if (!rankedCardList.Any(arg => arg.Id == card.Id))
					{
						rankedCardList.Add(card);
					}
				}
				else
				{
					if (card.AvailableCount < 1)
					{
						continue;
					}

					for (var i = 0; i < card.AvailableCount; i++)
					{
						rankedCardList.Add(card);
					}
				}
			}

			rankedCardList.Sort(BaseCard.PriorityComparator);

			section.SetCards(rankedCardList);
		}

		/// <summary>
		/// Scores each Card into MainScreenRank from partner weights, re-sorts by
		/// MainScreenComparator, then bumps the counters of displayed coupons. Any exception ends
		/// the method silently, and what was already written stays.
		/// </summary>
		private static void SmartCardsInSectionSort(ParentSection section)
		{
			try
			{
				for (var i = 0; i < section.GetCards().Count; i++)
				{
					var card = section.GetCards()[i];

					// Калькуляция только для карт
					if (card is Card == false)
					{
						// Items that are not a Card keep their previous MainScreenRank and also
						// skip the position term at the end of the loop.
						continue;
					}

					card.MainScreenRank = 0;
					
					if (card is Offer offer)
					{
						var threeDaysInMillis = 259200000;
						// An offer gains the expiration weight when its non-zero expiration falls
						// before now plus three days, which includes offers already expired.
						if (offer.ExpirationTimestamp != 0L &&
						    offer.ExpirationTimestamp < LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow) + threeDaysInMillis)
						{
							card.MainScreenRank += Engine.Instance.Partner.ExpirationTimestampIsComingWeight;
						}

						if (offer.CallButtonOffer != null || offer.CallButtonOffer != null)
						{
							card.MainScreenRank += Engine.Instance.Partner.HavingCtaButtonWeight;
						}
					}

					if (card is Coupon cardCoupon)
					{
						if (cardCoupon.WasUsedInMessageWithCard)
						{
							card.MainScreenRank += Engine.Instance.Partner.CardWasUsedInMessageWeight;
						}

						// An increment younger than 1,800,000 ms (30 minutes) is not counted. A
						// counter of 4 bumped ten minutes ago scores 3 times
						// ShownOnMainScreenCounterWeight, while one bumped an hour ago scores 4
						// times.
						var timeForCounterReset = 1800000; 
						
						var counter = LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow) >
						              cardCoupon.ShownOnMainScreenCounterLastIncrementTimestamp + timeForCounterReset
							? cardCoupon.ShownOnMainScreenCounter
							: cardCoupon.ShownOnMainScreenCounter - 1;
						
						card.MainScreenRank += counter * Engine.Instance.Partner.ShownOnMainScreenCounterWeight;

						if (cardCoupon.WasOpened)
						{
							card.MainScreenRank += Engine.Instance.Partner.WasOpenedWeight;
						}

						if (cardCoupon.ActualPeriod is PeriodInterval actualperiod)
						{
							var ct = LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow);
							var twoDaysInMillis = 172800000;
							var tc = actualperiod.BeginTimestamp - twoDaysInMillis;
							// Within the two days before BeginTimestamp the coupon gets 30% of
							// ActivityTimeIsComingWeight plus 70% scaled by the elapsed share.
							// With weight 100 and 12 hours left, the share is 36/48 = 0.75, giving
							// 30 + (int)52.5 = 82.
							if (tc < ct && ct < actualperiod.BeginTimestamp)
							{
								var comingsPerecent =
									(double) (ct - tc) /
									twoDaysInMillis; // Процент времени которое осталось до начала активности относительно времени возможной активности "Активность скоро начнется"
								card.MainScreenRank += (int) (0.3 * Engine.Instance.Partner.ActivityTimeIsComingWeight);
								card.MainScreenRank +=
									(int) (comingsPerecent * 0.7 * Engine.Instance.Partner.ActivityTimeIsComingWeight);
							}
							if (actualperiod.BeginTimestamp < ct && ct < actualperiod.EndTimestamp)
							{
								card.MainScreenRank += Engine.Instance.Partner.ActivityTimeIsNowWeight;
							}
						}
					}

					// i is the card's position from the priority sort in SetSortedCardsInSection,
					// and it adds i times PriorityWeight.
					card.MainScreenRank += i * Engine.Instance.Partner.PriorityWeight;
				}

				section.GetCards().Sort(BaseCard.MainScreenComparator);

				// Выбираем только часть карт для отображения на главном экране, счетчик только на тех картах
				
				var count = Math.Min(section.CardsCountToShow, section.GetCards().Count);

				if (section.ChildSections.Count > 0)
				{ 
					count = section.GetCards().Count;
				}
				
				for (var i = 0; i < count; i++)
				{
					var card = section.GetCards()[i];

					if (card is Coupon == false)
					{
						continue;
					}

					var cardCoupon = card as Coupon;
					
					var timeForCounterReset = 1800000;

					// Coupons bumped within the last 30 minutes are skipped. Each other coupon
					// gets its counter raised by one, a fresh timestamp and its own content save.
					if (LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow) <= cardCoupon.ShownOnMainScreenCounterLastIncrementTimestamp +
						timeForCounterReset) continue;
					
					cardCoupon.ShownOnMainScreenCounter++;
					cardCoupon.ShownOnMainScreenCounterLastIncrementTimestamp = LpDateTime.DateTimeTotalMillis(LpDateTime.ServerUtcNow);
					Engine.Instance.Content.Save();
				}
			}
			catch{}
		}

		/// <summary>
		/// Adds the section under the lock. A section already in the list throws, and so does null.
		/// </summary>
		public static void AddSection(this Content content, Section section)
		{
			lock (content.LockObject)
			{
				if (content.Sections.Contains(section))
				{
					throw new Exception("Can't add section to the model! " + section + " already exists.");
				}

				if (section == null)
				{
					throw new Exception("Can't add NULL section");
				}

				content.Sections.Add(section);
			}
		}

		public static void UpdateSection(this Content content, Section sectionToUpdate)
		{
			lock (content.LockObject)
			{
				// Only the first section with the same Id is replaced, after its header image is
				// updated in the disk cache. The break stops the loop from enumerating the list
				// after Remove, which would throw.
				foreach (var section in content.Sections.Where(section => section.Id == sectionToUpdate.Id))
				{
					Engine.Instance.Images.DiskCache.UpdateImage(sectionToUpdate.HeaderImage, section.HeaderImage);
					content.Sections.Remove(section);
					break;
				}
				if (content.Sections.Contains(sectionToUpdate))
				{
					throw new Exception("Can't add section to the model! " + sectionToUpdate + " already exists.");
				}

				if (sectionToUpdate == null)
				{
					throw new Exception("Can't add NULL section");
				}

				content.Sections.Add(sectionToUpdate);
			}
		}

		public static void RemoveSection(this Content content, int sectionIdToDelete)
		{
			lock (content.LockObject)
			{
				// Only the first match is removed, along with its cached header image. The return
				// stops enumeration after Remove, and an unknown Id changes nothing.
				foreach (var section in content.Sections.Where(section => section.Id == sectionIdToDelete))
				{
					Engine.Instance.Images.DiskCache.DeleteImage(section.HeaderImage);
					content.Sections.Remove(section);
					return;
				}
			}
		}

		private static void FilterSections(Content content, List<ParentSection> parentSections)
		{
			lock (content.LockObject)
			{
				try
				{
					// Both loops run from the end so that removing an element does not shift
					// indexes still to be visited.
					for (var i = parentSections.Count - 1; i >= 0; i--)
					{
						var section = parentSections[i];
						for (var j = section.ChildSections.Count - 1; j >= 0; j--)
						{
							var smsc = section.ChildSections[j];
							if (smsc.GetCards().Count == 0)
							{
								section.ChildSections.Remove(smsc);
							}
						}

						// если секция с бол. слайдами и пустая - меняем стиль
						if (section.ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.BigSlideshow &&
							section.ParentSectionCustomization.Images.Count <= 0)
						{
							section.ParentSectionCustomization.SectionStyle = ParentSectionCustomization.SectionStyles.Default;
							section.ParentSectionCustomization.CardsStyle = ParentSectionCustomization.CardsStyles.Default;
						}

						// если в секции будет одна специальная карта, то стилизуем ее под это дело
						if (section.GetCards().Count == 1 && 
						    section.ParentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.Default &&
						    section.ParentSectionCustomization.CardsStyle == ParentSectionCustomization.CardsStyles.Default &&
						    section.GetCards()[0].IsSpecialCard())
						{
							section.ParentSectionCustomization.CardsStyle = ParentSectionCustomization.CardsStyles.Special;
						}

						// "(в секции нет ни детей, ни карт) и не картинка и не бол. слайды" - удаляем
						if (section.ChildSections.Count == 0 && section.GetCards().Count == 0 &&
							!section.IsOnlyImageSection() && !section.IsOnlyBigSlideshowSection())
						{
							parentSections.Remove(section);
						}
					}
				}
				catch (Exception e)
				{
					LpLogger.LOG_W("Cant filter empty sections", e);
				}
			}
		}
	}
}
