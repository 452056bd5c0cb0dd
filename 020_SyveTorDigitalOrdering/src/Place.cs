using System;

namespace SyveTor.DigitalOrdering
{
    /// <summary>
    /// An address with its coordinates, as found by a geocoder or received with an order.
    /// </summary>
    [Serializable]
    public class Place
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }

        /// <summary>
        /// The full address line shown and sent with an order.
        /// </summary>
        public string Address { get; set; }

        /// <summary>
        /// Street and house (or the place's name); SecondAddress holds the city and country part.
        /// </summary>
        public string MainAddress { get; set; }
        public string SecondAddress { get; set; }

        public string Street { get; set; }
        public string StreetNumber { get; set; }
        public string Zip { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }

        /// <summary>
        /// A suggestion whose details (coordinates, parts) are not fetched yet, or a place kept
        /// only for the current order rather than saved.
        /// </summary>
        public bool IsTemporary { get; set; }

        /// <summary>
        /// The place is a business or a landmark rather than a street address.
        /// </summary>
        public bool IsEstablishment { get; set; }

        /// <summary>
        /// MainAddress and SecondAddress joined by a comma, leaving out the empty ones.
        /// </summary>
        public string GetFormattedAddress()
        {
            if (string.IsNullOrWhiteSpace(MainAddress)) return SecondAddress ?? "";
            if (string.IsNullOrWhiteSpace(SecondAddress)) return MainAddress;
            return MainAddress + ", " + SecondAddress;
        }

        public override string ToString()
        {
            return Address ?? GetFormattedAddress();
        }
    }
}
