/*
 * Reads and submits the user's direct deposit details and declines its terms, each through
 * ApiService on the signed-in client.
 */
using Pelraro.Jalmenia.Mobile.Models.DirectDeposit;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using DeclineDirectDepositTermsAndConditionsResponse = Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.DeclineDirectDepositTermsAndConditionsResponse;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The signed-in user's direct deposit.
    /// </summary>
    public class DirectDepositService : ApiService, IDirectDepositService
    {
        public DirectDepositService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public Task<GetDirectDepositInfoResponse> GetDirectDepositInfo()
        {
            return PostAsync<GetDirectDepositInfoResponse>("api/DirectDeposit/GetDirectDepositInfo");
        }

        public Task<SubmitDirectDepositResponse> SubmitDirectDeposit(DirectDepositInformation information)
        {
            // The information is wrapped in a SubmitDirectDepositRequest, and the response comes
            // back unread for the caller to check.
            return PostAsync<SubmitDirectDepositResponse>("api/DirectDeposit/SubmitDirectDeposit", new SubmitDirectDepositRequest { DirectDepositInformation = information });
        }

        public async Task<bool> DeclineDirectDepositTermsAndConditions()
        {
            // The alias on the usings fixes which namespace's
            // DeclineDirectDepositTermsAndConditionsResponse this is.
            var response = await PostAsync<DeclineDirectDepositTermsAndConditionsResponse>("api/DirectDeposit/DeclineDirectDepositTermsAndConditions");
            // True only for the Ok code; any other code the server returns gives false, while a
            // failing HTTP status throws instead.
            return response.DeclineDirectDepositTermsAndConditionsResponseCode == DeclineDirectDepositTermsAndConditionsResponse.DeclineDirectDepositTermsAndConditionsResponseCodes.Ok;
        }
    }
}
