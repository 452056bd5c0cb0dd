/*
 * Polygon of points with latitude and longitude, tested for containment by the even-odd ray rule.
 */
using System;
using System.Collections.Generic;

namespace SyveTor.Core.Utils
{
    [Serializable]
    public class Polygon<T> where T : IPoint
    {
        public List<T> Points;

        public Polygon(List<T> points)
        {
            Points = points;
        }

        /// <summary>
        /// Each edge whose latitude span holds the point and whose crossing lies at a greater
        /// longitude flips the result. An empty list gives false. Take the square
        /// (0,0),(0,2),(2,2),(2,0) and point (1,1): only edge (0,2)-(2,2) crosses, at longitude 2
        /// &gt; 1, so the result is true.
        /// </summary>
        public bool PointInPolygon(double latitude, double longitude)
        {
            int i, j;
            bool result = false;
            for (i = 0, j = Points.Count - 1; i < Points.Count; j = i++)
            {
                // The half-open span test skips edges whose ends share a latitude, so the division
                // below never divides by zero.
                if ((Points[i].Latitude <= latitude && latitude < Points[j].Latitude)
                    || (Points[j].Latitude <= latitude && latitude < Points[i].Latitude))
                {
                    if (longitude < (Points[j].Longitude - Points[i].Longitude) * (latitude - Points[i].Latitude) /
                        (Points[j].Latitude - Points[i].Latitude) + Points[i].Longitude)
                    {
                        result = !result;
                    }
                }
            }

            return result;
        }
    }
}
