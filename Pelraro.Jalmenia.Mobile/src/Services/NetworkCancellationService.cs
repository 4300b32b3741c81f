using Pelraro.Jalmenia.Mobile.Services.Interfaces;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// One cancellation source shared by the app's network calls, so they can all be stopped
    /// together (for example on sign-out) and started afresh after Reset.
    /// </summary>
    public class NetworkCancellationService : INetworkCancellationService
    {
        private CancellationTokenSource _source = new();

        public CancellationToken GetCurrentToken() => _source.Token;

        public void Reset()
        {
            if (_source.IsCancellationRequested)
                _source = new CancellationTokenSource();
        }

        public void CancelOngoingTasks() => _source.Cancel();

        public bool IsCancelled() => _source.IsCancellationRequested;
    }
}
