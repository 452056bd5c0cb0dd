using System.Threading.Tasks;

namespace TorriDor.Droid.Payment
{
    /// <summary>
    /// Interface for views allowing to be updated during payment flow.
    /// </summary>
    public interface IViewCheckout
    {
        /// <summary>
        /// Updates the view
        /// </summary>
        Task UpdateCheckoutScreenAsync();
    }
}
