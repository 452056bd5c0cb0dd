/*
 * A view with display text fixed at construction and a settable warning-color flag.
 */
namespace SyveTor.Core.UI
{
    public class TextField : LpView
    {
        // Display text
        public string Text { get; }

        public bool WarningColor { get; set; }

        public TextField(string text)
        {
            Text = text;
        }
    }
}
