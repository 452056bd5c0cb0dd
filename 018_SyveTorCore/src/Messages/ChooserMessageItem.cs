/*
 * Chooser button extended with an image, a ShowImage switch that the constructor turns on, and
 * optional ExtraText left null until set.
 */
using System;
using SyveTor.Core.Model;
using SyveTor.Images.Model;

namespace SyveTor.Core.Messages
{
    public class ChooserMessageItem : BaseChooserMessageItem
    {
        public LPImage Image { get; }

        public bool ShowImage { get; set; }
        public string ExtraText { get; set; }

        public ChooserMessageItem(LPImage image, string text, Action action)
            : base(text, action)
        {
            Image = image;
            ShowImage = true;
        }
    }
}
