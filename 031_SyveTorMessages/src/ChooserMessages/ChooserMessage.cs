/*
 * A chooser message whose items each carry an image, text, an optional extra text and an Action.
 * The message also has public fields for an item description and an image.
 */
using System;
using SyveTor.Images.Model;

namespace SyveTor.Messages.ChooserMessages
{
    public class ChooserMessage : BaseChooserMessage<ChooserMessageItem>
    {
        public string ItemDescription;
        public LPImage Image;

        public ChooserMessage(string text) : base(text)
        {
        }
    }

    public class ChooserMessageItem : BaseChooserMessageItem
    {
        public LPImage Image { get; }
        public bool ShowImage { get; set; }
        public string ExtraText { get; }

        public ChooserMessageItem(LPImage image, string text, Action action, string extraText = null) : base(text, action)
        {
            Image = image;
            // Images are shown by default. ShowImage has a setter, so a caller can hide the image
            // for one item.
            ShowImage = true;
            ExtraText = extraText;
        }
    }
}
