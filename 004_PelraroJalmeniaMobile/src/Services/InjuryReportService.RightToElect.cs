using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The right to elect, which the injury report's service sends too (as the right-to-elect
    /// area's own service does).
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
