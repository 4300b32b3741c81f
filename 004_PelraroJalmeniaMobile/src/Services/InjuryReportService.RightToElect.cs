using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The right to elect, sent through the injury report's service (the right-to-elect area
    /// fills in what the election holds).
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
