/*
 * The three display stages of a message: not shown, showing, and already shown.
 */
namespace SyveTor.Messages.Model
{
    internal enum State
    {
        NotShown,
        IsShowing,
        WasShown
    }
}
