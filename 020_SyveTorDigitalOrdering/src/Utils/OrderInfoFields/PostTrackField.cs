/*
 * Holds an immutable label and postal tracking number, both plain strings, for one order info row.
 */
using SyveTor.View;

namespace SyveTor.DigitalOrdering.Utils.OrderInfoFields
{
    public class PostTrackField : LpView
    {
        public string Label { get; }
        public string PostTrackNumber { get; }

        public PostTrackField(string label, string postTrackNumber)
        {
            PostTrackNumber = postTrackNumber;
            Label = label;
        }
    }
}
