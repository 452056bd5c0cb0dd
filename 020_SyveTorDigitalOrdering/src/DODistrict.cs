/*
 * Models a delivery district: a zone with fee settings, zip codes, a boundary polygon and an
 * optional external delivery vendor. IsPointInPolygon tests whether a place lies inside that
 * boundary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTor.Core;
using SyveTor.Core.Logger;
using SyveTor.Core.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SyveTor.DigitalOrdering
{
    [Serializable]
    public partial class DODistrict : BaseDOZone
    {
        public decimal FeeFix { get; set; }
        public decimal MinimalOrderSumForZeroFee { get; set; }
        public int FeePercent { get; set; }
        public List<string> ZipCodes { get; set; }
         public List<DOPolygonePoint> Points { get; set; } = new List<DOPolygonePoint>();
         public DoDeliveryExternalVendor ExternalVendor { get; set; }
         public int AssociatedOutletId { get; set; }

        public DODistrict()
        {
        }

        public DODistrict(int maximumDaysForOrder)
        {
            FeePercent = 0;
            FeeFix = 0;
            // The largest decimal, a threshold no ordinary subtotal reaches until it is
            // reassigned.
            MinimalOrderSumForZeroFee = decimal.MaxValue;
            TimePickerInterval = 0;
            MaximumDaysForOrder = maximumDaysForOrder;
        }

        /// <summary>
        /// Even-odd ray test: each edge (j, i) that spans the point's longitude is crossed when the
        /// point lies below the edge's latitude at that longitude. An odd count of crossings means
        /// inside, and an empty list gives false.
        /// </summary>
        internal bool IsPointInPolygon(List<DOPolygonePoint> points, Place point)
        {
            var result = false;
            var i = 0;
            var j = points.Count - 1;
            while (i < points.Count)
            {
                if (points[i].Longitude > point.Longitude != points[j].Longitude > point.Longitude &&
                    point.Latitude < ((points[j].Latitude - points[i].Latitude) * (point.Longitude - points[i].Longitude) /
                    (points[j].Longitude - points[i].Longitude) + points[i].Latitude))
                {
                    result = !result;
                }
                // Advances i while j trails one vertex behind, starting with the closing edge from
                // the last vertex to the first.
                j = i++;
            }
            return result;
        }
    }

    [Serializable]
    public class DOPolygonePoint
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
