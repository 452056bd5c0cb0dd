using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTor.DigitalOrdering
{
    /// <summary>
    /// The delivery places the user ordered to, the latest last, and the lookup of the delivery
    /// districts that serve a place.
    /// </summary>
    [Serializable]
    public class DeliveryPlaces
    {
        private readonly LinkedList<Place> _places = new LinkedList<Place>();

        public IEnumerable<Place> Places => _places;

        /// <summary>
        /// Adds the place as the latest one; an earlier entry with the same address is replaced.
        /// </summary>
        public void AddLast(Place place)
        {
            var same = _places.FirstOrDefault(p => p.Address == place.Address
                                                   && p.Latitude == place.Latitude && p.Longitude == place.Longitude);
            if (same != null) _places.Remove(same);
            _places.AddLast(place);
        }

        /// <summary>
        /// The districts that serve the place: by its zip code, or by its coordinates inside the
        /// district's polygon.
        /// </summary>
        public List<DODistrict> GetDistrictForPlace(List<DODistrict> districts, Place place)
        {
            var result = new List<DODistrict>();
            if (districts == null || place == null) return result;
            foreach (var district in districts)
            {
                var byZip = !string.IsNullOrWhiteSpace(place.Zip) && district.ZipCodes != null &&
                            district.ZipCodes.Contains(place.Zip.Trim());
                var byPolygon = district.Points != null && district.Points.Count > 2 &&
                                district.IsPointInPolygon(district.Points, place);
                if (byZip || byPolygon) result.Add(district);
            }

            return result;
        }
    }
}
