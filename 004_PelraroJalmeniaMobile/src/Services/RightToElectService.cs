using Pelraro.Jalmenia.Mobile.Models;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The right to elect: whether the account's address is outside Alberta, and the signed
    /// election's submission.
    /// </summary>
    public class RightToElectService : ApiService, IRightToElectService
    {
        public RightToElectService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public async Task<bool> IsAddressOutsideAlberta()
        {
            var response = await PostAsync<AccountValidateAddressOutsideAlbertaResponse>("api/Account/ValidateAddressOutsideAlberta");
            if (response.ValidateAddressOutsideAlbertaResponseCode != AccountValidateAddressOutsideAlbertaResponse.ValidateAddressOutsideAlbertaResponseCodes.Success)
            {
                throw new InvalidOperationException(response.ValidateAddressOutsideAlbertaResponseCode.ToString());
            }
            return response.IsAddressOutsideAlberta;
        }

        public async Task<bool> SubmitRightToElect(RightToElectData data)
        {
            var response = await PostAsync<RightToElectResponse>("api/InjuryReport/RightToElect", data);
            return response.RightToElectResponseCode == RightToElectResponse.RightToElectResponseCodes.Success;
        }
    }
}
