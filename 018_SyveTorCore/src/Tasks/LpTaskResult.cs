namespace SyveTor.Core.Tasks
{
    public static class LpResponse
    {
        /// <summary>
        /// How a request ended.
        /// </summary>
        public enum Codes
        {
            OK,
            NOT_MODIFIED,
            NoInternetConnection,
            Timeout,
            Exception,
            BadRequest,
            NotFound,
            InternalError,
            HtmlProxy,
            PartnerNotAccepted,
            STRIPE_GATE_ERROR
        }
    }

    /// <summary>
    /// The outcome of a task: its code and, where the task gives one, a value (a result or an
    /// error message).
    /// </summary>
    public class LpTaskResult
    {
        public static LpTaskResult Fail => new LpTaskResult(LpResponse.Codes.Exception, null);

        public LpResponse.Codes Result { get; }

        public string Value { get; }

        public LpTaskResult(LpResponse.Codes result, string value)
        {
            Result = result;
            Value = value;
        }
    }
}
