/*
 * Models an outlet zone. Name, address, coordinates, hours and phones are read on each access from
 * the partner outlet whose Id matches this zone's Id. IsAvailable lets IsOrderingAvailable refuse
 * orders at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Model;
using SyveTor.Core.Utils;
using Newtonsoft.Json;

namespace SyveTor.DigitalOrdering
{
    [Serializable]
    public class DOOutlet : BaseDOZone
    {
        [JsonConstructor]
        public DOOutlet()
        {
        }

        public DOOutlet(int maximumDaysForOrder)
        {
            MaximumDaysForOrder = maximumDaysForOrder;
        }

        /// <summary>
        /// Looked up again on every access; it is null when no partner outlet has this Id.
        /// </summary>
        private Core.Model.Outlet _outlet => Engine.Instance.Partner.Outlets.FirstOrDefault(outlet => outlet.Id == Id);

        public string Name => _outlet.Name;
        public string Address => _outlet.Address;
        public double Longitude => _outlet.Longitude;
        public double Latitude => _outlet.Latitude;
        public string OpeningHours => _outlet.OpeningHours;
        public List<Phone> Phones => _outlet.Phones;
        public bool IsAvailable { get; set; }

    }
}
