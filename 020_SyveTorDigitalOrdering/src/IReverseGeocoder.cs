/*
 * Declares an asynchronous lookup that resolves a latitude and longitude into a place.
 */
#nullable disable
using System.Threading.Tasks;
using SyveTor.DigitalOrdering.Model.Zones;

namespace SyveTor.DigitalOrdering
{
    public interface IReverseGeocoder 
    {
        Task<Place> GetPlaceFromCoordinates(double latitude, double longitude);
    }
}
