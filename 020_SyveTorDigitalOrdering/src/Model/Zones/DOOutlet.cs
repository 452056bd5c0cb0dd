/*
 * Wraps a zone id as an ordering outlet. On first access it looks up the outlet with the same Id
 * in the partner module's outlet list and caches the match. Its display properties read from that
 * outlet. IsAvailable decides whether ordering is offered.
 */
using SyveTor.DigitalOrdering.Model;
using SyveTor.Core.Model;
using SyveTor.Partner;
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core.Modules;
using SyveTor.Texts;

namespace SyveTor.DigitalOrdering.Model.Zones
{
    [Serializable]
    public class DOOutlet : BaseDOZone
    {
        private Outlet _outlet;

		/// <summary>
		/// A null lookup result is not cached, so the search runs again on each access until a
		/// match is found.
		/// </summary>
		public Outlet Outlet => _outlet ?? (_outlet = BaseModule<PartnerModule, PartnerModel>.Instance.Outlets.FirstOrDefault(outlet => outlet.Id == Id));

        public DOOutlet(int id) : base(id)
        {
        }

        /// <summary>
        /// Only Name tolerates a missing outlet; the other properties below read Outlet without a
        /// null check.
        /// </summary>
        public string Name => Outlet?.Name;

        public string Address => Outlet.Address;

        public double Longitude => Outlet.Longitude;

        public double Latitude => Outlet.Latitude;

        public string OpeningHours => Outlet.OpeningHours;

        public List<Phone> Phones => Outlet.Phones;

        public bool IsAvailable { get; set; }

        /// <summary>
        /// unavailableReason is set to a localized text only when false is returned; otherwise it
        /// is null.
        /// </summary>
        public bool IsOrderingButtonVisible(out string unavailableReason)
        {
            if (!IsAvailable)
            {
                unavailableReason = I18N.ORDERING_NOT_AVAILABLE_THIS_AREA;
                return false;
            }

            unavailableReason = null;
            return true;
        }

        public override string ToString()
        {
            return $"DOOutlet: {Name}, id: {Id}, IsAvailable: {IsAvailable}";
        }
    }
}
