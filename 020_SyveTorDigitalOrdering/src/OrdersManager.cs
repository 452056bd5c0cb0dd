/*
 * Loads the paid orders from one named cache file and saves the whole list back to it.
 * LoadOrdersAsync replaces the Orders list object, so a reference to the old list taken before
 * loading no longer follows it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SyveTor.Core.Cache;
using SyveTor.Core.Logger;
using SyveTor.DigitalOrdering.Model;

namespace SyveTor.DigitalOrdering
{
    /// <summary>
    /// Keeps the paid orders in their own cache file, apart from the module's model.
    /// </summary>
    public class OrdersManager : IOrdersManager
    {
        private const string OrdersCacheFile = "DigitalOrderingOrders";

        private readonly ICacheController _cacheController;

        public List<DOPaidOrder> Orders { get; private set; } = new List<DOPaidOrder>();

        public OrdersManager(ICacheController cacheController)
        {
            _cacheController = cacheController;
        }

        public async Task LoadOrdersAsync()
        {
            var orders = await _cacheController.LoadAsync<List<DOPaidOrder>>(OrdersCacheFile);
            // A null result becomes an empty list, so Orders is never null after loading and
            // callers can count it without checks.
            Orders = orders ?? new List<DOPaidOrder>();
            // Sorted in place by DOPaidOrder's own comparison, so the list starts in that order
            // after each load.
            Orders.Sort();
            LpLogger.LOG_I($"OrdersManager: {Orders.Count} orders loaded from cache");
        }

        /// <summary>
        /// Writes the current list, including changes since loading, over the same file.
        /// </summary>
        public async Task SaveOrdersAsync()
        {
            await _cacheController.SaveAsync(OrdersCacheFile, Orders);
        }
    }
}
