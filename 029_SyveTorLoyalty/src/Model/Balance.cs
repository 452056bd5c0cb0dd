/*
 * Holds one balance entry: an id and type that are fixed at construction, and a value that can be
 * changed later.
 */
using System;

namespace SyveTor.Loyalty.Model
{
    [Serializable]
    public class Balance
    {
        public readonly int Id;
        public int Value;
        public readonly string Type;
        public Balance(int id, int value, string type)
        {
            Id = id;
            Value = value;
            Type = type;
        }
    }
}
