/*
 * Enumerates authorization types as a serializable enum.
 */
namespace SyveTor.Partner.Model
{
    [System.Serializable]
    public enum LpAuthorizationTypes
    {
        /// <summary>
        /// Values run from zero in this order, so reordering changes their stored numbers.
        /// </summary>
        Phone
        , Email
        , Google
        , Facebook
        , Belmemex
        , Nothing
    }
}
