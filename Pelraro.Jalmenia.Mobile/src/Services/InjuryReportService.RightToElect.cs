using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The signed right to elect, sent with the injury report's calls.
    /// </summary>
    public partial class InjuryReportService
    {
        public async Task<bool> SubmitRightToElect(Models.RightToElectData data)
        {
            var response = await PostAsync<RightToElectResponse>("api/InjuryReport/RightToElect", data);
            return response.RightToElectResponseCode == RightToElectResponse.RightToElectResponseCodes.Success;
        }
    }
}
