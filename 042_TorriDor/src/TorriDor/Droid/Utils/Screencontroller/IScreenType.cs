/*
 * Reports, read-only, which ApplicationScreenType an implementer represents.
 */
using SyveTor.Core.UI;

namespace TorriDor.Droid.Utils.Screencontroller
{
	public interface IScreenType
	{
		ApplicationScreenType ScreenType { get; }
    }
}
