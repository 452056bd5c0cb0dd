/*
 * Shared section customization: header visibility, an image list and an image proportion that
 * together decide whether the section has a background. The first image serves as background only
 * while the proportion is positive, and in that case a missing header color defaults to white.
 */
using System;
using System.Collections.Generic;
using SyveTor.Images.Model;

namespace SyveTor.Content.Model.Customization
{

    [Serializable]
    public abstract class SectionCustomization
    {
        public int SectionId { get; }
        private LpColor _headerColor;

        public bool NeedToShowHeader { get; set; }
        public List<LPImage> Images { get; } = new List<LPImage>();
        public float ImagesProportion { set; get; }

        public LpColor HeaderColor
        {
            get
            {
                // The white default is stored on first read, so it stays even if the background is
                // later removed.
                if (_headerColor == null && IsSectionWithBackground)
                    _headerColor = new LpColor(255, 255, 255);
                return _headerColor;
            }
            set => _headerColor = value;
        }

        public SectionCustomization(int sectionId)
        {
            SectionId = sectionId;
            NeedToShowHeader = true;
            ImagesProportion = 0;
            HeaderColor = null;
        }

        public LPImage BackgroundImage
        {
            get
            {
                if (Images.Count > 0 && ImagesProportion > 0)
                    return Images[0];
                return null;
            }
        }

        public virtual bool IsSectionWithBackground => Images.Count > 0 && ImagesProportion > 0;
    }

}
