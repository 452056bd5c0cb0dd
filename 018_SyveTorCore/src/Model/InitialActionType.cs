/*
 * Kinds of initial action the app can open with.
 */
namespace SyveTor.Core.Model
{
    public enum InitialActionType
    {
        MakeOrder,
        Promocode,
        OpenCoupon,
        OpenEvents
    }
}
