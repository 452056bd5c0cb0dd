namespace TorriDor.Droid.DigitalOrdering
{                                     
    /// <summary>
    /// Implementers refilter their content for each new query string.
    /// </summary>
    interface ISearchAdapter
    {
        /// <summary>
        /// Update used when the user type some query.
        /// </summary>
        void Update(string query);
    }
}
