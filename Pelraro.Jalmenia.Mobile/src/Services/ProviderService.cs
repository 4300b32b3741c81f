/*
 * Fetches the providers of one clinic type from the secure proxy API. The clinic type is sent as
 * the request's ProviderType, and a missing list comes back empty.
 */
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    public class ProviderService : ApiService, IProviderService
    {
        public ProviderService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public async Task<List<Providers>> GetProvidersList(string ClinicType)
        {
            var response = await PostAsync<GetProvidersResponse>("api/Provider/GetProviders", new GetProviderRequest { ProviderType = ClinicType });
            // When the response has no list, an empty one is returned so callers need not check
            // for null.
            return response.Providers ?? new List<Providers>();
        }
    }
}
