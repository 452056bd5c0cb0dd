/*
 * Declares asynchronous loading and saving of paid orders, with the orders exposed as a list.
 */
#nullable disable
using System.Collections.Generic;
using System.Threading.Tasks;
using SyveTor.DigitalOrdering.Model;

namespace SyveTor.DigitalOrdering
{
    public interface IOrdersManager
    {
        Task LoadOrdersAsync();
        Task SaveOrdersAsync();
        List<DOPaidOrder> Orders { get; }
    }
}
