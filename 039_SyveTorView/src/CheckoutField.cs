/*
 * Pairs a CheckoutFieldTypes category with a header string and a decimal amount. The constructor
 * sets all three, and each stays publicly settable afterwards, so later code can change the type,
 * the label or the amount in place.
 */
using System;
using SyveTor.Core.UI;

namespace SyveTor.View
{
    public class CheckoutField : LpView
    {
        public enum CheckoutFieldTypes
        {
            DeliveryFee,
            Tax,
            Tip,
            Subtotal,
            GiftCertificate,
            Total,
            Discount,
        }

        public CheckoutFieldTypes Type { get; set; }

        public string Header { get; set; }
        public decimal Value { get; set; }

        public CheckoutField(CheckoutFieldTypes type, string header, decimal value)
        {
            Value = value;
            Header = header;
            Type = type;
        }

    }
}
