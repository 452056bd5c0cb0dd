/*
 * Holds an immutable title, an already formatted value and a NeedToShowPoints flag, all fixed at
 * construction, for the total row of order info.
 */
using SyveTor.View;

namespace SyveTor.DigitalOrdering.Utils.OrderInfoFields
{
    public class TotalField : LpView
    {
        public string Title { get; }
        public string Value { get; }
        public bool NeedToShowPoints { get; }

        public TotalField(string title, string value, bool needToShowPoints)
        {
            Title = title;
            Value = value;
            NeedToShowPoints = needToShowPoints;
        }
    }
}
