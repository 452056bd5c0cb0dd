/*
 * Declares a view type with no members of its own, so an instance carries only what LpView
 * provides.
 */
namespace SyveTor.View
{
    public class LpLine : LpView
    {
        public LpLine()
        {
        }
    }
}
