/*
 * Immutable serializable city entry used in the old list mode. It never reports itself as
 * featured, and ToString formats its name and id.
 */
using System;

namespace SyveTor.Cities.Model
{
    [Serializable]
    public class City : ILpCity
    {
        public int Id { get; }
        public string Name { get; }

        public City(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public bool IsFeaturedDistrict => false;

        public override string ToString()
        {
            return "City (" + Name + ", " + Id + ")";
        }
    }
}
