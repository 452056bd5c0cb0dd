using System.Threading.Tasks;

namespace SyveTor.Payment.Gates
{
    /// <summary>
    /// What a gate's flow waits on while the payment web page is open: released when the page's
    /// outcome is known, or cancelled when the user leaves the page.
    /// </summary>
    public class GatePayHandler
    {
        private readonly TaskCompletionSource<bool> _completion = new TaskCompletionSource<bool>();

        public bool IsCanceled { get; private set; }

        public Task WaitAsync()
        {
            return _completion.Task;
        }

        public void Release()
        {
            _completion.TrySetResult(true);
        }

        public void Cancel()
        {
            // A handler already released keeps its outcome.
            if (_completion.TrySetResult(false))
            {
                IsCanceled = true;
            }
        }
    }
}
