/*
 * Delivery or pick-up choice for how an order is received.
 */
using System.Diagnostics.CodeAnalysis;

namespace SyveTor.Menu
{
	public enum DeliveryType
    {
        Delivery,
        PickUp
    }
}
