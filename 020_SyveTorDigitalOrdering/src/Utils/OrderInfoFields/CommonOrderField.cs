/*
 * Holds an immutable label and value for one order info row, tagged with a TypeField of Default,
 * Time or PosId set once in the constructor.
 */
using SyveTor.View;

namespace SyveTor.DigitalOrdering.Utils.OrderInfoFields
{
    public class CommonOrderField : LpView
    {
        public string Label { get; }
        public string Value { get; }

        public enum TypeField
        {
            Default,
            Time,
            PosId
        }

        public TypeField Type { get; }

        public CommonOrderField(string label, string value, TypeField type)
        {
            Label = label;
            Value = value;
            Type = type;
        }
    }
}
