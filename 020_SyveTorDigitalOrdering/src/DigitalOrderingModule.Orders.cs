using System;
using System.Linq;
using System.Threading.Tasks;
using SyveTor.Core.Logger;
using SyveTor.Core.Tasks;
using SyveTor.Core.Utils;
using SyveTor.DigitalOrdering.Model;
using SyveTor.DigitalOrdering.Tasks;
using SyveTor.Texts;

namespace SyveTor.DigitalOrdering
{
    /// <summary>
    /// Refreshing the paid orders and the processes, and the messages for a failed request.
    /// </summary>
    public partial class DigitalOrderingModule
    {
        /// <summary>
        /// Processes fetched less than this long ago are not fetched again.
        /// </summary>
        private static readonly TimeSpan minTimeToUpdateProcessesAgain = TimeSpan.FromMinutes(5);

        public DateTime UpdatedProcessesLastTime { get; private set; }

        public void UpdateProcessesLastTime(DateTime time)
        {
            UpdatedProcessesLastTime = time;
        }

        public void UpdateProcessesLastTime()
        {
            UpdateProcessesLastTime(DateTime.Now);
        }

        /// <summary>
        /// True when there are no processes yet or they are older than the refresh interval, so
        /// an update has to be waited for.
        /// </summary>
        public bool IsNeedToShowLoadingWhenProcessesUpdating()
        {
            return !Processes.Any() || DateTime.Now - UpdatedProcessesLastTime >= minTimeToUpdateProcessesAgain;
        }

        public void CreateMessageForConnectionProblems()
        {
            Controller?.CreateOkMessage(I18N.CONNECTION_PROBLEMS_ON_LP_SIDE);
        }

        /// <summary>
        /// Fetches the paid orders; OrdersResponse merges them into OrdersManager.Orders (failed
        /// ones are dropped), then they are saved. Only a blocking call tells the user about a
        /// connection problem.
        /// </summary>
        public async Task<ResponseResult> UpdateOrders(bool isBlockingRequest = true)
        {
            var response = await new LpTask<OrdersResponse>().ExecuteAsync(new OrdersRequest());
            var messageShown = false;
            if (isBlockingRequest)
            {
                if (response.IsNoInternetExceptionThrown())
                {
                    Controller?.CreateOkMessage(I18N.NO_INTERNET);
                    messageShown = true;
                }
                else if (response.IsLpServerNotReachable())
                {
                    CreateMessageForConnectionProblems();
                    messageShown = true;
                }
            }

            if (!response.Ok)
            {
                LpLogger.LOG_W("DigitalOrderingModule.UpdateOrders(): the orders request failed.");
                return new ResponseResult(false, !isBlockingRequest || messageShown);
            }

            await OrdersManager.SaveOrdersAsync();
            return new ResponseResult(true, false);
        }

        /// <summary>
        /// Asks the server to check the current order before checkout.
        /// </summary>
        public async Task<PrecheckResponse> DoPreCheck()
        {
            return await new LpTask<PrecheckResponse>().ExecuteAsync(new PrecheckRequest(CurrentOrder));
        }

        /// <summary>
        /// Asks the server for the current order's delivery fee and checkout window. The flag tells
        /// whether the earliest time the server gives differs from the order's time. The two
        /// arguments (a repeated precheck, the Android checkout timer) do not change the request.
        /// </summary>
        public async Task<(DeliveryFeeOrderingTimeResponse, bool)> DeliveryFeeOrderingTime(bool isRunAsFirstTime, bool isInitTimerAndroid)
        {
            var response = await new LpTask<DeliveryFeeOrderingTimeResponse>().ExecuteAsync(new DeliveryFeeOrderingTimeRequest(CurrentOrder));
            var isOrderTimeChange = response.Ok && response.IsValidCheckoutPeriod
                && CurrentOrder.OrderDate.Date + CurrentOrder.OrderTimeFrom != response.MinimalExecutionTime;
            return (response, isOrderTimeChange);
        }

        /// <summary>
        /// Whether the device's clock runs in the outlets' time zone; gives the outlets' UTC offset.
        /// </summary>
        public bool IsClientAndOutletInSameTimezone(out TimeSpan outletOffset)
        {
            outletOffset = TimeSpan.FromMinutes(Math.Round((LpDateTime.PartnerNow - LpDateTime.UtcNow).TotalMinutes));
            var clientOffset = TimeZoneInfo.Local.GetUtcOffset(DateTime.Now);
            return outletOffset == clientOffset;
        }

        /// <summary>
        /// "UTC+03:00", "UTC-05:30".
        /// </summary>
        public string GetFormattedUtcOffset(TimeSpan offset)
        {
            return "UTC" + (offset < TimeSpan.Zero ? "-" : "+") + offset.Duration().ToString(@"hh\:mm");
        }

        /// <summary>
        /// The current order's address, or the given text when it has none.
        /// </summary>
        private string GetAddressString(string defaultValue)
        {
            return string.IsNullOrWhiteSpace(CurrentOrder?.Address) ? defaultValue : CurrentOrder.Address;
        }

        /// <summary>
        /// The guest confirms on the order's status screen that it may be cooked.
        /// </summary>
        public async void OnOrderCookingApproved(DOPaidOrder order)
        {
            if (Controller != null)
            {
                await Controller.OpenApprove(order);
            }
        }

        /// <summary>
        /// The guest does not confirm now; the order waits and the main screen shows it.
        /// </summary>
        public void OnOrderCookingNotApproved()
        {
            Controller?.ShowMainScreen();
        }
    }
}
