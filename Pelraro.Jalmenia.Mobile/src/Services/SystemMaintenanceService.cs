/*
 * Reads system information over the unauthenticated client, so it works before sign-in.
 * GetMedicalAssessmentDisabled builds on GetClientConfiguration and reads one flag from its
 * configuration dictionary, which makes a full configuration request each time. Contact details
 * and configuration each pass on null when the response is null.
 */
using Pelraro.ClientServices.Api.Models.Models;
using Pelraro.ClientServices.Api.Models.ResponseModels;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The system's configuration, maintenance messages and shared contact numbers; asked before
    /// anyone signs in.
    /// </summary>
    public class SystemMaintenanceService : ApiService, ISystemMaintenanceService
    {
        /// <summary>
        /// This is the configuration key whose text value holds the flag.
        /// </summary>
        private const string MedicalAssessmentDisabledKey = "MedicalAssessmentDisabled";

        public SystemMaintenanceService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public Task<GetSystemInformationResponse> GetClientConfiguration()
        {
            return PostAsync<GetSystemInformationResponse>(SystemService.UnauthHttpClient, "api/System/GetSystemInformation", null);
        }

        public async Task<PelraroContactDetails> GetSharedPhoneNumbers()
        {
            var response = await PostAsync<GetPelraroContactDetailsResponse>(SystemService.UnauthHttpClient, "api/System/GetContactDetails", null);
            // The null-conditional lets a null response give null contact details instead of
            // throwing.
            return response?.PelraroContactDetails;
        }

        public async Task<bool> GetMedicalAssessmentDisabled()
        {
            var configuration = (await GetClientConfiguration())?.Configurations;
            // True only when the key exists and its text parses as true, in any case and ignoring
            // surrounding spaces, such as "True" or " true ". A missing key, a value like "yes" or
            // a null configuration gives false.
            return configuration != null
                && configuration.TryGetValue(MedicalAssessmentDisabledKey, out var value)
                && bool.TryParse(value, out var disabled)
                && disabled;
        }
    }
}
