namespace SyveTor.Payment.Model
{
    /// <summary>
    /// What the CVV dialog returns: the code typed, or none when the dialog was cancelled.
    /// </summary>
    public class CvvResult
    {
        public string Cvv { get; }

        public bool IsCanceled => string.IsNullOrEmpty(Cvv);

        public CvvResult(string cvv)
        {
            Cvv = cvv;
        }
    }
}
