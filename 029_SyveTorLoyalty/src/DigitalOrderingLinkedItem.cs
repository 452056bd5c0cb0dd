/*
 * Pairs a string identifier with a Present ordering type; both are set once by the constructor and
 * cannot be changed from outside.
 */
using SyveTor.Loyalty.Model;

namespace SyveTor.Loyalty
{
    [System.Serializable]
    public class DigitalOrderingLinkedItem
    {
        public string Uid { get; private set; }
        public Present.OrderingTypes Type { get; private set; }

        public DigitalOrderingLinkedItem(string uuid, Present.OrderingTypes type)
        {
            Type = type;
            Uid = uuid;
        }
    }
}
