/*
 * Contract for views that fill themselves from a ChildSection model.
 */
using SyveTor.Core.Model;

namespace TorriDor.Droid.Screens.MainScreen.ChildSectionContainers
{
	public interface IChildSectionViewContainer
	{
		void Bind(ChildSection subsection);
	}
}
