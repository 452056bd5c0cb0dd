/*
 * Common view of City and District used by lists, search and selection.
 */
namespace SyveTor.Cities.Model
{
    public interface ILpCity
    {
        int Id { get; }
        string Name { get; }
        bool IsFeaturedDistrict { get; }
    }
}
