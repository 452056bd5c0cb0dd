using System;

namespace SyveTor.DigitalOrdering.Model.Cart
{
    /// <summary>
    /// A modifier of an order line as the server sent it.
    /// </summary>
    [Serializable]
    public class ModifierItem
    {
        public int Id { get; }
        public string Uuid { get; }
        public string Title { get; }
        public decimal Price { get; }

        public ModifierItem(int id, string uuid, string title, decimal price)
        {
            Id = id;
            Uuid = uuid;
            Title = title;
            Price = price;
        }
    }
}
