/*
 * Frontend contract that supplies screen width, paddings, card and child-section heights and
 * corner radius as float layout metrics.
 */
using SyveTor.Core.Modules;

namespace SyveTor.Content
{
	public interface IContentFrontend : IModuleFrontend
	{
		float ScreenWidth { get; }
		float ScreenPadding { get; }
		float HorizontalPaddingBetweenCards { get; }
		float SmallHorizontalPaddingBetweenCards { get; }
		float VerticalPaddingBetweenCards { get; }
		float DefaultCardHeight { get; }
		float SpecialCardHeight { get; }
		float WithImageAndLeftDescriptionCardHeight { get; }
		float DefaultRadiusCorner { get; }
		float ChildSectionHeight { get; }
	}
}
