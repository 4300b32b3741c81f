/*
 * Declares asynchronous reads of client configuration, shared contact phone numbers and a flag
 * telling whether medical assessment is disabled.
 */
using System.Diagnostics.CodeAnalysis;
using Pelraro.ClientServices.Api.Models.Models;
using Pelraro.ClientServices.Api.Models.ResponseModels;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface ISystemMaintenanceService
    {
        Task<GetSystemInformationResponse> GetClientConfiguration();
        Task<PelraroContactDetails> GetSharedPhoneNumbers();
        Task<bool> GetMedicalAssessmentDisabled();
    }
}
