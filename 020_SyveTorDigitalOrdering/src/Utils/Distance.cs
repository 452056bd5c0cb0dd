/*
 * Uses the haversine formula on a sphere with a mean Earth radius of 6371 km. The result is in
 * kilometres and does not account for the Earth's flattening.
 */
using System;

namespace SyveTor.DigitalOrdering.Utils
{
    /// <summary>
    /// Great-circle distance between two points given in degrees.
    /// </summary>
    public static class Distance
    {
        private const double EarthRadiusKilometers = 6371.0;

        public static double CoordinatesToKilometers(double latitude1, double longitude1, double latitude2, double longitude2)
        {
            var dLat = ToRadians(latitude2 - latitude1);
            var dLon = ToRadians(longitude2 - longitude1);
            // a is the squared half-chord. For two points one degree of latitude apart on the same
            // meridian, a is about 7.6e-5 and the result is about 111.2 km.
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) +
                    Math.Cos(ToRadians(latitude1)) * Math.Cos(ToRadians(latitude2)) *
                    Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return EarthRadiusKilometers * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }
    }
}
