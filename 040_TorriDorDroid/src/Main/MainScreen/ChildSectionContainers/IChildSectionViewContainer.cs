/*
 * Single-method contract through which implementers bind a ChildSection model passed to Bind.
 */
using SyveTor.Content.Model;

namespace TorriDor.Droid.Main.MainScreen.ChildSectionContainers
{
    public interface IChildSectionViewContainer
    {
        void Bind(ChildSection subsection);
    }
}
