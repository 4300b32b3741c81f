/*
 * Drafts, validates, submits and updates the user's injury report through ApiService on the
 * signed-in client, converting InjuryReportData to and from the proxy's InjuryReport object. Most
 * methods reduce a response to a bool against one success code. The right to elect call lives in
 * the other part of this partial class. The aliases on the usings fix which namespace's request,
 * response and code types the short names mean.
 */
using InjuryReportRequest = Pelraro.Jalmenia.Common.Models.Requests.InjuryReportRequest;
using Pelraro.Jalmenia.Mobile.Models.InjuryReport;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using InjuryReportResponse = Pelraro.Jalmenia.Common.Models.Responses.InjuryReportResponse;
using InjuryReportResponseCodes = Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes.InjuryReportResponseCodes;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// The signed-in user's injury report: its draft, the injuries it may name and their checks,
    /// the date of the accident's check, and its submission. The report travels as the shared
    /// InjuryReport object.
    /// </summary>
    public partial class InjuryReportService : ApiService, IInjuryReportService
    {
        public InjuryReportService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        /// <summary>
        /// The draft saved earlier, or null when there is none.
        /// </summary>
        public async Task<InjuryReportData> GetDraftReport()
        {
            var response = await PostAsync<GetDraftInjuryReportResponse>("api/InjuryReport/GetDraftInjuryReport");
            // Either a code other than Ok or an empty report counts as no draft.
            if (response.GetDraftInjuryReportResponseCode != GetDraftInjuryReportResponse.GetDraftInjuryReportResponseCodes.Ok || response.InjuryReport == null)
            {
                return null;
            }

            var draft = InjuryReportData.FromInjuryReportDto(response.InjuryReport);
            // Flags the result as coming from a saved draft.
            draft.IsDraft = true;
            return draft;
        }

        public async Task<bool> SaveDraftReport(InjuryReportData data)
        {
            var response = await PostAsync<InjuryReportResponse>("api/InjuryReport/SaveDraftInjuryReport", data.ToInjuryReportDto());
            // Success is the only code that counts as saved.
            return response.InjuryReportResponseCode == InjuryReportResponseCodes.Success;
        }

        public async Task<bool> SubmitInjuryReport(InjuryReportData data)
        {
            var response = await PostAsync<SubmitInjuryReportResponse>("api/InjuryReport/SubmitInjuryReport", data.ToInjuryReportDto());
            // Both the general response code and the submit-specific code must be Ok; either one
            // failing gives false.
            return response.ResponseCode == BaseResponse.BaseResponseCode.Ok
                && response.SubmitInjuryReportResponseCode == SubmitInjuryReportResponse.SubmitInjuryReportResponseCodes.Ok;
        }

        public async Task<Injuries> FetchInjuryTypes()
        {
            var response = await PostAsync<GetPossibleInjuriesResponse>("api/InjuryReport/GetPossibleInjuries");
            // Passed on as the response holds it, with no empty fallback.
            return response.Injuries;
        }

        public async Task<(ValidateInjuryResponse.ValidateInjuryResponseCodes, InjuryValidationMessages?)> ValidateInjuryInfo(ValidateInjury injury)
        {
            var response = await PostAsync<ValidateInjuryResponse>("api/InjuryReport/ValidateInjury", injury);
            // Both the code and the nullable messages go back, so the caller gets the messages
            // alongside the code.
            return (response.ValidateInjuryResponseCode, response.InjuryValidationMessages);
        }

        public async Task<bool> ValidateDateOfAccident(DateTime date)
        {
            // The response type is named in full because inside this class the bare name
            // ValidateDateOfAccident would mean this method. Only DateOfAccident is set on the
            // request.
            var response = await PostAsync<SecureProxy.Api.Models.ResponseObjects.ValidateDateOfAccident>("api/InjuryReport/ValidateDateOfAccident", new InjuryReportRequest { DateOfAccident = date });
            return response.ValidateDateOfAccidentResponseCode == SecureProxy.Api.Models.ResponseObjects.ValidateDateOfAccident.ValidateDateOfAccidentResponseCodes.Success;
        }

        public async Task<bool> UpdateInjury(string claimNumber, string injuryDetail)
        {
            var response = await PostAsync<UpdateInjuryResponse>("api/InjuryReport/UpdateInjury", new UpdateInjuryRequest { ClaimNumber = claimNumber, InjuryReportDescription = injuryDetail });
            return response.Success;
        }
    }
}
