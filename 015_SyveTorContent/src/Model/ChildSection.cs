/*
 * Section nested under a parent through ParentId, with its own customization created for its id.
 * WithHeaderImage holds only when a background image exists, the image proportion is positive and
 * the customization asks for the image to be drawn inside.
 */
using System;
using System.Text;
using System.Linq;
using SyveTor.Content.Model.Customization;
using SyveTor.Core.Modules;
using SyveTor.Images.Model;

namespace SyveTor.Content.Model
{
    [Serializable]
    public class ChildSection : Section
    {
        
        public readonly int ParentId;
        public ChildSectionCustomization ChildSectionCustomization { get; set; }

        public bool WithHeaderImage =>
            ChildSectionCustomization.BackgroundImage != null && ChildSectionCustomization.ImagesProportion > 0 &&
            ChildSectionCustomization.NeedToShowImageInside;

        public ChildSection(int id, int priority, string header, int parentId, long version, string description) :
            base(id, priority, header, version, description)
        {
            ParentId = parentId;
            ChildSectionCustomization = new ChildSectionCustomization(id);
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine("ChildSection");
            sb.AppendLine(" - parentId: " + ParentId);
            // The base text already ends each field with a line break, so Append is used here
            // rather than AppendLine.
            sb.Append(base.ToString());
            return sb.ToString();
        }
    }

}
