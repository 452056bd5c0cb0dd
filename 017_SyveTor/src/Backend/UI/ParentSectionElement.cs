/*
 * Main-screen element that wraps one parent section, set at construction, and reports itself as
 * the section element type.
 */
using SyveTor.Content.Model;

namespace SyveTor.Backend.UI
{
    public class ParentSectionElement : IMainScreenElement
    {
        public ParentSection ParentSection { get; }

        public ParentSectionElement(ParentSection section)
        {
            ParentSection = section;
        }

        public MainScreenElementType ScreenCardType => MainScreenElementType.SectionElement;
    }
}
