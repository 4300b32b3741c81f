/*
 * Fetches the communication support videos through ApiService on the signed-in client.
 */
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The videos of the communication support material.
    /// </summary>
    public class CommunicationSupportService : ApiService, ICommunicationSupportService
    {
        public CommunicationSupportService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public async Task<List<Video>> GetMedia()
        {
            var response = await PostAsync<CommunicationSupportGetMediaResponse>("api/CommunicationSupport/GetMedia");
            // A missing video list becomes an empty one, so callers can bind or loop over the
            // result without a null check.
            return response.Videos ?? new List<Video>();
        }
    }
}
