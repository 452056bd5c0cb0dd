/*
 * Holds read-only display text along with a settable WarningColor flag.
 */
namespace SyveTor.View
{
    public class TextField : LpView
    {
        public string Text { get; }
        public bool WarningColor { get; set; }

        public TextField(string text)
        {
            Text = text;
        }

    }
}
