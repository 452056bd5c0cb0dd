namespace SyveTor.Core.SmartLandings
{
    /// <summary>
    /// Smart landings handler.
    /// </summary>
    public interface ISmartLandingsHandler
    {
        /// <summary>
        /// Proceeds the with smart landings encoded json string.
        /// </summary>
        /// <param name="encodedJson">Encoded json.</param>
        /// <param name="isFromRegister"> if false SmartLanding save from SyncResponce</param>
        void ProceedWithSmartLandingsEncodedJsonString(string encodedJson, bool isFromRegister);
    }
}
