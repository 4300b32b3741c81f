using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// Records what the user did (a letter viewed, an update sent) as a system event of their claim.
    /// </summary>
    public class SystemEventService : ApiService, ISystemEventService
    {
        public SystemEventService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public async Task<bool> SubmitSystemEvent(SystemEventRequest request)
        {
            var response = await PostAsync<SubmitSystemEventResponse>("api/SystemEvent/SubmitSystemEvent", request);
            return response.Success;
        }
    }
}
