namespace TorriDor.Droid.Loyalty.Viewhelpers
{
    /// <summary>
    /// Interface for getting and using of events from TransactionService for the current view.
    /// </summary>
    interface IPointsUpdatable
    {
        /// <summary>
        /// Called when event of <see cref="SyveTor.Loyalty.ITransactionService.PointsUpdated"/> is raised.
        /// </summary>
        /// <param name="amount">The current amount of user points.</param>
        void UpdatePoints(string amount);
    }
}
