/*
 * Polygon type for district boundaries; any geometry such as PointInPolygon comes from the generic
 * Polygon base.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Utils;

namespace SyveTor.Cities.Model
{
    [Serializable]
    public class DistrictPolygon : Polygon<DistrictPolygonPoint>
    {
        public DistrictPolygon(List<DistrictPolygonPoint> points) : base(points)
        {
        }
    }
}
