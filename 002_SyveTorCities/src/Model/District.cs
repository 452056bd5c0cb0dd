/*
 * Immutable serializable district with a priority and its boundary polygons; it forms the active
 * list whenever any district exists.
 */
using System;
using System.Collections.Generic;

namespace SyveTor.Cities.Model
{
    [Serializable]
    public class District : ILpCity, IComparable<District>
    {
        public int Id { get; }
        public string Name { get; }
        public float Priority { get; }
        public List<DistrictPolygon> Polygons { get; }

        public District(int id, string name, float priority, List<DistrictPolygon> polygons = null)
        {
            Id = id;
            Name = name;
            Priority = priority;

            // A null polygons argument becomes an empty list, so Polygons is never null and
            // location lookups just skip such a district.
            Polygons = polygons ?? new List<DistrictPolygon>();
        }

        /// <summary>
        /// A negative priority marks a featured district; e.g. -1 is featured and 0 is not.
        /// </summary>
        public bool IsFeaturedDistrict => Priority < 0;

        public override string ToString()
        {
            return "District (" + Name + ", " + Id + ")";
        }

        /// <summary>
        /// Orders by ascending priority, so negative (featured) districts sort first; a null obj
        /// throws.
        /// </summary>
        public int CompareTo(District obj)
        {
            if (obj.Priority == Priority)
            {
                return 0;
            }
            if (obj.Priority > Priority)
            {
                return -1;
            }
            return 1;
        }
    }
}
