/*
 * Checks that a district polygon built from four corners counts a point as inside only when both
 * its latitude and its longitude fall within the square.
 */
using System.Collections.Generic;
using SyveTor.Cities.Model;
using Xunit;

namespace SyveTor.Tests
{
    public class CitiesTests
    {
        /// <summary>
        /// Builds a size-by-size square whose four corners go round the ring in order, each tagged
        /// with its index 0 to 3.
        /// </summary>
        private static DistrictPolygon Square(double lat, double lon, double size)
        {
            return new DistrictPolygon(new List<DistrictPolygonPoint>
            {
                new DistrictPolygonPoint(lat, lon, 0),
                new DistrictPolygonPoint(lat, lon + size, 1),
                new DistrictPolygonPoint(lat + size, lon + size, 2),
                new DistrictPolygonPoint(lat + size, lon, 3),
            });
        }

        [Fact]
        public void DistrictPolygonHoldsPointsInsideOnly()
        {
            var polygon = Square(55.0, 37.0, 1.0);

            Assert.True(polygon.PointInPolygon(55.5, 37.5));
            Assert.False(polygon.PointInPolygon(56.5, 37.5));
            Assert.False(polygon.PointInPolygon(55.5, 36.5));
        }
    }
}
