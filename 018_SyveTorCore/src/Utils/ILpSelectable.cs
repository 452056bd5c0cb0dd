/*
 * Items with an id and a title for selection lists; cities add a featured-district flag.
 */
namespace SyveTor.Core.Utils
{
    public interface ILpSelectable
    {
        int GetId();

        string GetTitle();
    }

    public interface ILpSelectableCity : ILpSelectable
    {
        bool IsFeaturedDistrict();
    }
}
