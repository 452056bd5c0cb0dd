/*
 * Child-section customization that adds a background color and a flag for drawing the header image
 * inside, which starts off.
 */
using System;

namespace SyveTor.Content.Model.Customization
{


    [Serializable]
    public class ChildSectionCustomization : SectionCustomization
    {
        public LpColor BackgroundColor { set; get; }
        public bool NeedToShowImageInside { get; set; }

        public ChildSectionCustomization(int sectionId) : base(sectionId)
        {
            NeedToShowImageInside = false;
        }
    }

}
