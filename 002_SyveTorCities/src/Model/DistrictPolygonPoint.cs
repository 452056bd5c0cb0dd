/*
 * Immutable geographic vertex that carries its position in the polygon ring. Comparison uses only
 * Ordinal, so sorting a point list restores the vertex order given by the server.
 */
using System;
using SyveTor.Core.Utils;

namespace SyveTor.Cities.Model
{
    [Serializable]
    public class DistrictPolygonPoint : IPoint, IComparable<DistrictPolygonPoint>
    {
        public double Latitude { get; }
        public double Longitude { get; }
        public int Ordinal { get; }

        public DistrictPolygonPoint(double latitude, double longitude, int ordinal)
        {
            Latitude = latitude;
            Longitude = longitude;
            Ordinal = ordinal;
        }

        public int CompareTo(DistrictPolygonPoint other)
        {
            if (ReferenceEquals(this, other))
            {
                return 0;
            }
            // A null other sorts before this point. Points with equal ordinals compare equal
            // whatever their coordinates.
            if (other is null)
            {
                return 1;
            }

            return Ordinal.CompareTo(other.Ordinal);
        }
    }
}
