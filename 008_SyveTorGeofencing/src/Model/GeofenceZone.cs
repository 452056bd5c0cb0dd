/*
 * Serializable zone record holding a centre point, an identifier and a radius, built from server
 * data by the sync response.
 */
using System;

namespace SyveTor.Geofencing.Model
{
    [Serializable]
    public class GeofenceZone
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public int Id { get; set; }
        public int Radius { get; set; }

        public GeofenceZone(double latitude, double longitude, int id, int radius)
        {
            Latitude = latitude;
            Longitude = longitude;
            Id = id;
            Radius = radius;
        }
    }
}
