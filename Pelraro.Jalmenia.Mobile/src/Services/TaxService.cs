/*
 * Calls the secure proxy API's tax endpoints. The form list is returned as the whole response, and
 * a reprint request comes back as its Success flag.
 */
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The signed-in user's T5 tax forms and their reprint requests.
    /// </summary>
    public class TaxService : ApiService, ITaxService
    {
        public TaxService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public Task<GetTaxFormListResponse> GetTaxFormList()
        {
            return PostAsync<GetTaxFormListResponse>("api/Tax/GetTaxFormList");
        }

        public async Task<bool> ReprintT5TaxForm(ReprintTaxFormRequest request)
        {
            var response = await PostAsync<ReprintTaxFormResponse>("api/Tax/ReprintTaxForm", request);
            // Only the Success flag is kept, so any other detail of the reprint response is
            // dropped.
            return response.Success;
        }
    }
}
