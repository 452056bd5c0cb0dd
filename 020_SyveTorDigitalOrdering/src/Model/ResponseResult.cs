/*
 * Reports whether a response was confirmed and whether a connection-problem message was already
 * shown.
 */
namespace SyveTor.DigitalOrdering.Model
{
    public class ResponseResult
    {
        public bool IsResponseEnsured;
        public bool IsConnectionProblemMessageWasShown;

        public ResponseResult(bool isResponseEnsured, bool isConnectionProblemMessageWasShown = false)
        {
            IsResponseEnsured = isResponseEnsured;
            // The second flag defaults to false when omitted.
            IsConnectionProblemMessageWasShown = isConnectionProblemMessageWasShown;
        }
    }
}
