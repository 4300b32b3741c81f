/*
 * Declares submitting a system event request asynchronously, returning a bool.
 */
using Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface ISystemEventService
    {
        Task<bool> SubmitSystemEvent(SystemEventRequest request);
    }
}
