/*
 * Implementers expose a read-only CollapsedViewHelper through this contract.
 */
namespace TorriDor.Droid.Customviews
{
    public interface ICollapsableView
    {
        CollapsedViewHelper CollapsedViewHelper { get; }
    }
}
