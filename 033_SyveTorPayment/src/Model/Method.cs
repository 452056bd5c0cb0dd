namespace SyveTor.Payment.Model
{
    /// <summary>
    /// HTTP method with which a payment web page (or 3-D Secure link) is opened.
    /// </summary>
    public enum Method
    {
        GET,
        POST,
        PUT,
        PATCH,
        DELETE
    }
}
