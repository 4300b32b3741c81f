using Pelraro.Jalmenia.Mobile.Models;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The forms opened from the Forms page: a signed right to elect (C1040 or C169) with its
    /// accident location.
    /// </summary>
    public class FormsService : ApiService, IFormsService
    {
        public FormsService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public async Task<bool> SubmitRightToElect(RightToElectData data)
        {
            var response = await PostAsync<RightToElectResponse>("api/InjuryReport/RightToElect", data);
            return response.RightToElectResponseCode == RightToElectResponse.RightToElectResponseCodes.Success;
        }
    }
}
