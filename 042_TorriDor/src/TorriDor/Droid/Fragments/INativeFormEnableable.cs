/*
 * Gets or sets an IsEnable flag on implementing fragments.
 */
namespace TorriDor.Droid.Fragments
{
    public interface INativeFormEnableable
    {
		bool IsEnable { get; set; }
    }
}
