/*
 * Holds an immutable label, value and outlet for one address row of order info, as an LpView.
 */
using SyveTor.View;

namespace SyveTor.DigitalOrdering.Utils.OrderInfoFields
{
    public class AddressOrderField : LpView
    {
        public string Label { get; }
        public string Value { get; }
        public Core.Model.Outlet Outlet { get; }

        public AddressOrderField(string label, string value, Core.Model.Outlet outlet)
        {
            Label = label;
            Value = value;
            Outlet = outlet;
        }
    }
}
