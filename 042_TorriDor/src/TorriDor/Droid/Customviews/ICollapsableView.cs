/*
 * Exposes a CollapsedViewHelper through a read-only property for implementing views.
 */
namespace TorriDor.Droid.Customviews
{
	public interface ICollapsableView
	{
        CollapsedViewHelper CollapsedViewHelper { get; }
	}
}
