/*
 * Declares asynchronous lookups that turn a typed address into candidate places and fill in
 * details for a chosen place.
 */
#nullable disable
using System.Collections.Generic;
using System.Threading.Tasks;
using SyveTor.DigitalOrdering.Model.Zones;

namespace SyveTor.DigitalOrdering
{
    public interface IDirectGeocoder
    {
        Task<HashSet<Place>> GetPlacesFromAddress(string searchInputAddress);
        Task<Place> GetDetailedInfoForPlace(Place place);
    }
}
