/*
 * Declares a cancellation token that callers can fetch, cancel, query and reset.
 */
using System.Diagnostics.CodeAnalysis;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface INetworkCancellationService
    {
        CancellationToken GetCurrentToken();
        void Reset();
        void CancelOngoingTasks();
        bool IsCancelled();
    }
}
