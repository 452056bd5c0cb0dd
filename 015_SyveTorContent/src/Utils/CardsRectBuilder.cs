/*
 * Computes layout rectangles (position, size and corner radius) for a content section, the child
 * sections it contains and the cards inside it, all from the screen metrics that IContentFrontend
 * supplies and the section's style settings. GetSectionRect gives the section's own bounds. For
 * the child-section styles it calls GetChildSectionsRects, which makes a fresh builder per child
 * and asks each one for its GetSectionRect. GetCardRectsInSection lays out cards by section style
 * and card style, stacking them vertically, placing them in grid rows or putting them side by side
 * in a horizontal strip. Set ChildSectionCustomizations before asking for child-section rects;
 * otherwise those calls see no children.
 */
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using SyveTor.Core.Logger;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTor.Content.Utils
{
	/// <summary>
	/// Every public method returns fresh LpRect objects. Coordinates are relative to the section,
	/// with Top growing downward and Left growing rightward from the section's origin.
	/// </summary>
	public class CardsRectBuilder
	{
		/// <summary>
		/// Its runtime type picks the branch: a child customization, a parent customization, or
		/// neither (GetSectionRect then returns null and GetCardRectsInSection returns an empty
		/// map).
		/// </summary>
		private readonly SectionCustomization _sectionCustomization;
		private readonly IContentFrontend _contentFrontend;
		/// <summary>
		/// Read only by GetChildSectionsRects; when null or empty, that method returns an empty
		/// dictionary and the slideshow style of GetSectionRect falls back to an empty rect.
		/// </summary>
		public List<ChildSectionCustomization> ChildSectionCustomizations { get; set; }
		/// <summary>
		/// Read once in the constructor. The child-section branch of GetSectionRect and
		/// GetHeaderImageRect read ScreenWidth from the frontend on every call instead.
		/// </summary>
		private float _screenWidth;

		public CardsRectBuilder(SectionCustomization sectionCustomization, IContentFrontend contentFrontend)
		{
			_sectionCustomization = sectionCustomization;
			_contentFrontend = contentFrontend;
			_screenWidth = contentFrontend.ScreenWidth;
		}

		/// <summary>
		/// A value of -1 or lower selects the frontend's default radius. Otherwise the value,
		/// capped at 1, is the fraction of half the shorter side. For a 200x100 card with 0.5 that
		/// gives min(100,200)/2*0.5 = 25. Call this only after Width and Height are set, because it
		/// reads them.
		/// </summary>
		private void SetCardRadius(LpRect lpRect, float cardCornerRadius)
		{
			if (cardCornerRadius <= -1)
			{
				lpRect.CornerRadius = _contentFrontend.DefaultRadiusCorner;
				return;
			}

			if (cardCornerRadius >= 1) cardCornerRadius = 1;

			lpRect.CornerRadius = (Math.Min(lpRect.Height, lpRect.Width) / 2) * cardCornerRadius;
		}

		/// <summary>
		/// contentHeight is the Top offset for a child section, the extra height for a children
		/// slideshow, and the running content height for a parent. The resulting height is compared
		/// with the background image height.
		/// </summary>
		public LpRect GetSectionRect(float contentHeight = 0)
		{
			{
				if (_sectionCustomization is ChildSectionCustomization childSectionCustomization)
				{
					if (childSectionCustomization.Images.Count > 0 && childSectionCustomization.ImagesProportion > 0)
					{
						// Height follows the image aspect ratio across the full screen width: a
						// 360-wide screen with proportion 1.5 gives 240.
						var sectionHeight = _contentFrontend.ScreenWidth / childSectionCustomization.ImagesProportion;
						return new LpRect(0, contentHeight, _contentFrontend.ScreenWidth, sectionHeight);
					}
					else
					{
						return new LpRect(0, contentHeight, _contentFrontend.ScreenWidth, _contentFrontend.ChildSectionHeight);
					}
				}

				if (_sectionCustomization is ParentSectionCustomization parentSectionCustomization)
				{
					// Rounded to whole units. Without a positive proportion it is 0, so the image
					// does not contribute to the final Max.
					var imageSectionHeight = Math.Round(parentSectionCustomization.ImagesProportion > 0 ? _screenWidth / parentSectionCustomization.ImagesProportion : 0);
					switch (parentSectionCustomization.SectionStyle)
					{
						case ParentSectionCustomization.SectionStyles.BigSlideshow:
						case ParentSectionCustomization.SectionStyles.ImageOnly:
							{
								// Left and Top keep their defaults; only the image decides the
								// size.
								return new LpRect()
								{
									Width = _screenWidth,
									Height = (float)imageSectionHeight
								};
							}

						case ParentSectionCustomization.SectionStyles.ChildSectionsSlideshow:
							{
								var childSectionsRects = GetChildSectionsRects();
								if (childSectionsRects.Count > 0)
								{
									// The section takes the first child's size, since the children
									// sit side by side, and then grows by contentHeight.
									var result = childSectionsRects.Values.ElementAt(0);
									result.Height += contentHeight;
									return result;
								}
								else
								{
									return new LpRect();
								}
							}

						case ParentSectionCustomization.SectionStyles.ChildSectionsList:
							{
								// The children's heights are added to contentHeight, and the break
								// falls through to the shared Max below, so the section is at
								// least as tall as the stacked children.
								foreach (var pair in GetChildSectionsRects())
								{
									contentHeight += pair.Value.Height;
								}
								break;
							}
					}
					// For a background section, the rounded image height acts as a minimum. For
					// example, an image height of 200 with content of 150 gives 200.
					return new LpRect()
					{
						Width = _screenWidth,
						Height = (float)Math.Max(parentSectionCustomization.IsSectionWithBackground ? imageSectionHeight : 0, contentHeight)
					};
				}
				return null;
			}
		}

		public Dictionary<int, LpRect> GetChildSectionsRects()
		{
			var rects = new Dictionary<int, LpRect>();
			// With no children there is nothing to measure, so an empty map is returned before any
			// frontend metrics are read.
			if (ChildSectionCustomizations == null || ChildSectionCustomizations.Count == 0)
			{
				return rects;
			}

			var sectionWidth = _screenWidth;
			var sectionPadding = _contentFrontend.ScreenPadding;
			var verticalPadding = _contentFrontend.VerticalPaddingBetweenCards;
			var cardWidth = sectionWidth - 2 * sectionPadding;
			// Used only by the fallback layout below; the list and slideshow layouts take each
			// child's own GetSectionRect height.
			var cardHeight = _contentFrontend.ChildSectionHeight;

			float cardPositionTop = 0;
			float cardPositionLeft = 0;

			if (_sectionCustomization is ParentSectionCustomization parentSectionCustomization)
			{
				if (parentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.ChildSectionsList)
				{
					// Each child is measured by its own builder, with the running Top passed in.
					// Heights of 120 and 80 place the second child at Top 120. A duplicate
					// SectionId makes Dictionary.Add throw.
					foreach (var child in ChildSectionCustomizations)
					{
						var cardsRectBuilder = new CardsRectBuilder(child, _contentFrontend);
						var childRect = cardsRectBuilder.GetSectionRect(cardPositionTop);
						rects.Add(child.SectionId, childRect);
						cardPositionTop += childRect.Height;
					}
					return rects;
				}
				else if (parentSectionCustomization.SectionStyle == ParentSectionCustomization.SectionStyles.ChildSectionsSlideshow)
				{
					// Children are laid out left to right with no gap. Each child is first
					// measured at Top 0, then its Left is set to the sum of the earlier widths.
					foreach (var child in ChildSectionCustomizations)
					{
						var cardsRectBuilder = new CardsRectBuilder(child, _contentFrontend);
						var childRect = cardsRectBuilder.GetSectionRect();
						childRect.Left = cardPositionLeft;
						rects.Add(child.SectionId, childRect);
						cardPositionLeft += childRect.Width;
					}
					return rects;
				}
			}

			// Fallback for other parent styles and for non-parent sections: cards indented by the
			// screen padding, each of fixed height, separated by the vertical padding, with the
			// frontend's default corner radius.
			cardPositionLeft = sectionPadding;
			cardPositionTop = 0;
			foreach (var child in ChildSectionCustomizations)
			{
				var cardRect = new LpRect()
				{
					Left = cardPositionLeft,
					Top = cardPositionTop,
					Width = cardWidth,
					Height = cardHeight,
				};
				SetCardRadius(cardRect, -1);

				cardPositionTop += cardHeight + verticalPadding;
				rects.Add(child.SectionId, cardRect);
			}

			return rects;
		}

		/// <summary>
		/// Keys are the card objects themselves, so passing the same card twice makes
		/// Dictionary.Add throw. Only parent sections produce rects; any other customization, or a
		/// style not handled below, yields an empty map. baseCards is enumerated many times (Count,
		/// ElementAt, Skip), so an expensive lazy sequence is re-evaluated each time.
		/// </summary>
		public Dictionary<Card, LpRect> GetCardRectsInSection(IEnumerable<Card> baseCards)
		{
			var rects = new Dictionary<Card, LpRect>();

			var sectionWidth = _screenWidth;
			var sectionPadding = _contentFrontend.ScreenPadding;
			var sectionHorizontalPadding = _contentFrontend.HorizontalPaddingBetweenCards;
			var sectionSmallHorizontalPadding = _contentFrontend.SmallHorizontalPaddingBetweenCards;
			var sectionVerticalPadding = _contentFrontend.VerticalPaddingBetweenCards;
			var fullCardWidth = sectionWidth - 2 * sectionPadding;
			// Two half-width cards with one horizontal gap between them fill exactly
			// fullCardWidth.
			var shortenCardWidth = (fullCardWidth - sectionHorizontalPadding) / 2;
			var defaultCardHeight = _contentFrontend.DefaultCardHeight;
			var specialCardHeight = _contentFrontend.SpecialCardHeight;
			var withImageAndLeftDescriptionCardHeight = _contentFrontend.WithImageAndLeftDescriptionCardHeight;

			float cardSecondTop = 0;
			float cardPositionLeft = sectionPadding;
			float cardPositionTop = 0;
			float cardHeight;


			if (_sectionCustomization is ParentSectionCustomization parentSectionCustomization)
			{
				switch (parentSectionCustomization.SectionStyle)
				{
					case ParentSectionCustomization.SectionStyles.Default:

						switch (parentSectionCustomization.CardsStyle)
						{
							case ParentSectionCustomization.CardsStyles.Default:
								{
									// With an odd count, the first card takes a full-width row by
									// itself, so the remaining cards always form complete pairs.
									// For 5 cards the result is one full row followed by two
									// paired rows.
									if (baseCards.Count() % 2 != 0)
									{
										var cardOnSeparateLine = new LpRect()
										{
											Left = cardPositionLeft,
											Top = cardPositionTop,
											Width = fullCardWidth,
											Height = defaultCardHeight,
										};
										SetCardRadius(cardOnSeparateLine, parentSectionCustomization.CardCornerRadius);
										rects.Add(baseCards.ElementAt(0), cardOnSeparateLine);
										cardPositionTop += defaultCardHeight + sectionVerticalPadding;
										// Reassigning the sequence shifts the indices, so the pair
										// loop below starts from the second original card.
										baseCards = baseCards.Skip(1);
									}

									for (int cardIndex = 0; cardIndex < baseCards.Count(); cardIndex += 2)
									{
										var firstCard = baseCards.ElementAt(cardIndex);
										var secondCard = baseCards.ElementAt(cardIndex + 1);
										cardSecondTop = cardPositionTop;

										var cardFirstRect = new LpRect()
										{
											Left = cardPositionLeft,
											Top = cardPositionTop,
											Width = shortenCardWidth,
											Height = defaultCardHeight,
										};
										SetCardRadius(cardFirstRect, parentSectionCustomization.CardCornerRadius);
										rects.Add(firstCard, cardFirstRect);

										var cardSecondRect = new LpRect()
										{
											Left = cardPositionLeft + shortenCardWidth + sectionHorizontalPadding,
											Top = cardSecondTop,
											Width = shortenCardWidth,
											Height = defaultCardHeight,
										};
										SetCardRadius(cardSecondRect, parentSectionCustomization.CardCornerRadius);
										rects.Add(secondCard, cardSecondRect);

										cardPositionTop += defaultCardHeight + sectionVerticalPadding;
									}
									break;
								}
							case ParentSectionCustomization.CardsStyles.Special:
								foreach (var card in baseCards)
								{
									var cardRect = new LpRect()
									{
										Left = cardPositionLeft,
										Top = cardPositionTop,
										Width = fullCardWidth,
										Height = specialCardHeight,
									};
									SetCardRadius(cardRect, parentSectionCustomization.CardCornerRadius);

									rects.Add(card, cardRect);
									cardPositionTop += specialCardHeight + sectionVerticalPadding;
								}
								break;
							case ParentSectionCustomization.CardsStyles.WithImageAndLeftDescription:
								foreach (var card in baseCards)
								{
									var cardRect = new LpRect()
									{
										Left = cardPositionLeft,
										Top = cardPositionTop,
										Width = fullCardWidth,
										Height = withImageAndLeftDescriptionCardHeight,
									};
									SetCardRadius(cardRect, parentSectionCustomization.CardCornerRadius);

									rects.Add(card, cardRect);
									cardPositionTop += withImageAndLeftDescriptionCardHeight + sectionVerticalPadding;
								}
								break;
							case ParentSectionCustomization.CardsStyles.FullWithDescription:
							case ParentSectionCustomization.CardsStyles.FullWithoutDescription:
								// Grid layout: complete rows of CardsCountInRow cards, then an
								// optional last row holding the remainder.
								var cardsInRowCount = parentSectionCustomization.CardsCountInRow;
								var cardsOutLine = 0;

								if (cardsInRowCount == 0)
								{
									// A zero row size is logged, and the counts below stay 0, so
									// no grid rows are produced.
									LpLogger.LOG_E($"CardsRectBuilder.GetCardRectsInSection. CardsCountInRow == 0, Is it good? SectionID = {parentSectionCustomization.SectionId}; SectionStyle == Default", null);
								}
								else
								{
									cardsOutLine = baseCards.Count() % cardsInRowCount;
								}

								var cardsLinesCount = cardsInRowCount <= 0 ? 0 : baseCards.Count() / cardsInRowCount;

								// Rows of one or two cards use the wider gap; rows of three or
								// more use the small gap.
								var cardHorizontalDistance = cardsInRowCount <= 2 ? sectionHorizontalPadding : sectionSmallHorizontalPadding;

								//Ширина карточки равна ширине всей секции, поделённой на количество карточек.
								//В ней учтено расстояние между карточками cardHorizontalDistance * (cardsInRowCount - 1)
								var rectsFullWidth = cardsInRowCount <= 0 ? 0 : (float)(fullCardWidth - cardHorizontalDistance * (cardsInRowCount - 1)) / cardsInRowCount;
								if (rectsFullWidth <= 0)
								{
									rectsFullWidth = 0;
								}

								// The leftover cards share the full width between them. For 7
								// cards at 3 per row there are 2 full rows and 1 leftover card,
								// which is fullCardWidth wide.
								var cardOutWidth = cardsOutLine <= 0 ? 0 : (float)(fullCardWidth - cardHorizontalDistance * (cardsOutLine - 1)) / cardsOutLine;

								// Linked-to-bottom turns the grid into one row that holds every
								// card, starting at Left 0. It writes the card count back into
								// CardsCountInRow on the shared customization, which the inner
								// loop then uses as the row length.
								if (parentSectionCustomization.IsLinkedToBottom)
								{
									if (parentSectionCustomization.CardWidth > 0)
									{
										rectsFullWidth = fullCardWidth * parentSectionCustomization.CardWidth;
									}
									cardsLinesCount = 1;
									cardsOutLine = 0;
									parentSectionCustomization.CardsCountInRow = baseCards.Count();
									cardPositionLeft = 0;
								}

								//Высчитываем высоту карточки (она равна ширине, деленной на соотношение сторон)
								//Если в категории 1 или 2 карточки, то для карточки учитывается особая пропорция, которая должна быть побольше
								var rectsProportion = parentSectionCustomization.CardProportion > 0 ? rectsFullWidth / parentSectionCustomization.CardProportion : cardsInRowCount <= 2 ? rectsFullWidth / 3 * 2 : rectsFullWidth;

								//Нам нужно линий равное количество этому значению :
								for (var line = 0; line < cardsLinesCount; line++)
								{
									//Карточку мы будем располагать горизонтально
									for (var cardInLine = 0; cardInLine < parentSectionCustomization.CardsCountInRow; cardInLine++)
									{
										// Indexes use the original row size, so each row starts at
										// line × cardsInRowCount.
										var currentCard = baseCards.ElementAt(line * cardsInRowCount + cardInLine);
										var rectForCurrentCard = new LpRect()
										{
											Left = cardPositionLeft,
											Top = cardPositionTop,
											Width = rectsFullWidth,
											Height = rectsProportion
										};
										SetCardRadius(rectForCurrentCard, parentSectionCustomization.CardCornerRadius);

										rects.Add(currentCard, rectForCurrentCard);
										cardPositionLeft += rectsFullWidth + cardHorizontalDistance;
									}
									cardPositionTop += rectsProportion + sectionVerticalPadding;
									// Each new row starts again at the screen padding.
									cardPositionLeft = sectionPadding;
								}

								if (cardsOutLine > 0)
								{
									for (var cardInLine = 0; cardInLine < cardsOutLine; cardInLine++)
									{
										// Leftover cards come after all complete rows and use the
										// height computed for the grid rows.
										var currentCard = baseCards.ElementAt(cardsLinesCount * cardsInRowCount + cardInLine);
										var rectForCurrentCard = new LpRect()
										{
											Left = cardPositionLeft,
											Top = cardPositionTop,
											Width = cardOutWidth,
											Height = rectsProportion
										};
										SetCardRadius(rectForCurrentCard, parentSectionCustomization.CardCornerRadius);

										rects.Add(currentCard, rectForCurrentCard);
										cardPositionLeft += cardOutWidth + cardHorizontalDistance;
									}
								}
								break;
						}
						break;

					case ParentSectionCustomization.SectionStyles.BigSlideshow:

						cardPositionLeft = 0;
						// Only the first card is laid out; it spans the whole screen width with no
						// padding.
						baseCards = baseCards.Take(1);

						foreach (var card in baseCards)
						{
							try
							{
								// Dividing a float by zero gives infinity rather than an
								// exception, so the zero case is raised here explicitly. The catch
								// below logs it and leaves that card out of the map.
								if (parentSectionCustomization.ImagesProportion == 0)
								{
									throw new DivideByZeroException();
								}
								var cardRect = new LpRect()
								{
									Left = cardPositionLeft,
									Top = 0,
									Width = sectionWidth,
									Height = sectionWidth / parentSectionCustomization.ImagesProportion,
								};
								rects.Add(card, cardRect);
							}
							catch (DivideByZeroException dex)
							{
								LpLogger.LOG_E($"CardsRectBuilder.GetCardRectsInSection: Divide by 0 error. ParentSection = {parentSectionCustomization.SectionId}; SectionStyle = BigSlideshow; Card = {card.ToString()}; Most Possible, ImagesProportion == 0", dex);
							}
						}
						break;
					case ParentSectionCustomization.SectionStyles.SmallSlideshow:

						cardPositionLeft = sectionPadding;
						cardHeight = 0;

						// Every card in this style gets the same height, chosen by card style; an
						// unhandled style leaves it at 0.
						switch (parentSectionCustomization.CardsStyle)
						{
							case ParentSectionCustomization.CardsStyles.Default:
								cardHeight = defaultCardHeight;
								break;
							case ParentSectionCustomization.CardsStyles.Special:
								cardHeight = specialCardHeight;
								break;
							case ParentSectionCustomization.CardsStyles.WithImageAndLeftDescription:
								cardHeight = withImageAndLeftDescriptionCardHeight;
								break;
							case ParentSectionCustomization.CardsStyles.FullWithDescription:
							case ParentSectionCustomization.CardsStyles.FullWithoutDescription:
								cardHeight = parentSectionCustomization.CardProportion > 0 ? fullCardWidth / parentSectionCustomization.CardProportion : fullCardWidth / 3 * 2;
								break;
						}

						// Every card receives a rect with the same position and size.
						foreach (var card in baseCards)
						{
							var cardRect = new LpRect()
							{
								Left = cardPositionLeft,
								Top = 0,
								Width = fullCardWidth,
								Height = cardHeight,
							};
							SetCardRadius(cardRect, parentSectionCustomization.CardCornerRadius);

							rects.Add(card, cardRect);
						}
						break;
					case ParentSectionCustomization.SectionStyles.Slider:
						cardPositionLeft = sectionPadding;
						// Caps the width fraction at 0.98 and writes it back to the shared
						// customization, so later reads of CardWidth see the capped value.
						parentSectionCustomization.CardWidth = Math.Min(parentSectionCustomization.CardWidth, 0.98f);

						switch (parentSectionCustomization.CardsStyle)
						{
							case ParentSectionCustomization.CardsStyles.Default:
								foreach (var card in baseCards)
								{
									// A positive fraction scales the full width: 0.5 × 328 gives
									// 164. Without one, the card takes the half width used for
									// paired cards.
									var currentCardWidth = parentSectionCustomization.CardWidth > 0 ? parentSectionCustomization.CardWidth * fullCardWidth : shortenCardWidth;

									var leftForSlider = new LpRect()
									{
										Left = cardPositionLeft,
										Top = 0,
										Width = currentCardWidth,
										Height = defaultCardHeight,
									};

									SetCardRadius(leftForSlider, parentSectionCustomization.CardCornerRadius);

									rects.Add(card, leftForSlider);
									// Cards are laid out left to right from the screen padding,
									// with the small gap between them, so the strip can be wider
									// than the screen.
									cardPositionLeft += currentCardWidth + sectionSmallHorizontalPadding;
								}
								break;
							case ParentSectionCustomization.CardsStyles.Special:
								foreach (var card in baseCards)
								{
									var rect = new LpRect()
									{
										Left = cardPositionLeft,
										Top = 0,
										Width = fullCardWidth,
										Height = specialCardHeight,
									};

									SetCardRadius(rect, parentSectionCustomization.CardCornerRadius);

									rects.Add(card, rect);
									cardPositionLeft += fullCardWidth + sectionSmallHorizontalPadding;
								}
								break;
							case ParentSectionCustomization.CardsStyles.WithImageAndLeftDescription:
								foreach (var card in baseCards)
								{
									var currentCardWidth = parentSectionCustomization.CardWidth > 0 ? parentSectionCustomization.CardWidth * fullCardWidth : fullCardWidth;

									var rect = new LpRect()
									{
										Left = cardPositionLeft,
										Top = 0,
										Width = currentCardWidth,
										Height = withImageAndLeftDescriptionCardHeight,
									};

									SetCardRadius(rect, parentSectionCustomization.CardCornerRadius);

									rects.Add(card, rect);
									cardPositionLeft += currentCardWidth + sectionSmallHorizontalPadding;
								}
								break;
							case ParentSectionCustomization.CardsStyles.FullWithDescription:
							case ParentSectionCustomization.CardsStyles.FullWithoutDescription:
								foreach (var card in baseCards)
								{
									var currentCardWidth = parentSectionCustomization.CardWidth > 0 ? parentSectionCustomization.CardWidth * fullCardWidth : fullCardWidth;
									// The height follows the card's own width, either through
									// CardProportion or as 2/3 of the width when no proportion is
									// set.
									var currentCardHeight = parentSectionCustomization.CardProportion > 0 ? currentCardWidth / parentSectionCustomization.CardProportion : currentCardWidth / 3 * 2;

									var rect = new LpRect()
									{
										Left = cardPositionLeft,
										Top = 0,
										Width = currentCardWidth,
										Height = currentCardHeight,
									};

									SetCardRadius(rect, parentSectionCustomization.CardCornerRadius);

									rects.Add(card, rect);
									cardPositionLeft += currentCardWidth + sectionSmallHorizontalPadding;
								}
								break;
						}
						break;
				}
			}

			// Sections that match no case return an empty map rather than null.
			return rects;
		}

		/// <summary>
		/// Height is at least 0.453 of the width; without a positive proportion that minimum is
		/// used.
		/// </summary>
		public LpRect GetHeaderImageRect()
		{
			// A 360-wide screen gives a floor of 163.08. With ImagesProportion 2 the proportional
			// height of 180 is larger and is used.
			float sectionWidth = _contentFrontend.ScreenWidth;
			return new LpRect()
			{
				Width = sectionWidth,
				Height = Math.Max(sectionWidth * 0.453f, _sectionCustomization.ImagesProportion > 0 ? sectionWidth / _sectionCustomization.ImagesProportion : 0),
			};
		}
	}
}
