// Stand-in for the secure proxy API (not part of the app): the InjuryReport routes
// (GetDraftInjuryReportResponse, 003 InjuryReportResponse for saving the draft,
// GetPossibleInjuriesResponse, ValidateInjuryResponse, ValidateDateOfAccident,
// SubmitInjuryReportResponse, UpdateInjuryResponse), worked out from the injury codes and the
// signed-in user's data.
using InjuryReport = Pelraro.Jalmenia.Common.Models.InjuryReport.InjuryReport;
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using UpdateInjuryRequest = Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects.UpdateInjuryRequest;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;
using InjuryReportResponse = Pelraro.Jalmenia.Common.Models.Responses.InjuryReportResponse;
using InjuryReportResponseCodes = Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes.InjuryReportResponseCodes;

namespace SecureProxyApi.Routes;

public static class InjuryReportRoutes
{
    public static void MapInjuryReportRoutes(this IEndpointRouteBuilder app)
    {
        var injuryReport = app.MapGroup("api/InjuryReport").RequireSignedInUser();

        // The report the user saved to finish later.
        injuryReport.MapPost("GetDraftInjuryReport", (HttpContext http, DataStore store) =>
        {
            lock (store.Sync)
            {
                var draft = http.SignedInUser().DraftInjuryReport;
                return Json.Ok(new GetDraftInjuryReportResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    InjuryReport = draft,
                    GetDraftInjuryReportResponseCode = draft == null
                        ? GetDraftInjuryReportResponse.GetDraftInjuryReportResponseCodes.DraftNotFound
                        : GetDraftInjuryReportResponse.GetDraftInjuryReportResponseCodes.Ok,
                });
            }
        });

        // Keeps the report as the user's draft (one a user, the latest wins) and asks the user,
        // on the home page, to finish it.
        injuryReport.MapPost("SaveDraftInjuryReport", async (HttpContext http, DataStore store) =>
        {
            var report = await Json.ReadAsync<InjuryReport>(http.Request);
            if (report.InjuryReportMaster == null)
            {
                return Json.Ok(new InjuryReportResponse { InjuryReportResponseCode = InjuryReportResponseCodes.MissingOrInvalidInjuryReport });
            }

            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var now = store.Now().UtcDateTime;
                report.InjuryReportTransactionNumber = user.DraftInjuryReport?.InjuryReportTransactionNumber ?? Guid.NewGuid();
                report.InjuryReportMaster.TransactionNumber = report.InjuryReportTransactionNumber;
                report.InjuryReportMaster.UserId = user.UserId;
                report.InjuryReportMaster.CreateTimestamp = user.DraftInjuryReport?.InjuryReportMaster?.CreateTimestamp ?? now;
                report.InjuryReportMaster.LastUpdateTimestamp = now;
                user.DraftInjuryReport = report;

                var notification = user.Notifications.FirstOrDefault(n => n.NotificationTypeCode == NotificationTypeCode.DraftInjuryReport);
                if (notification == null)
                {
                    notification = new Notification
                    {
                        NotificationId = Guid.NewGuid(),
                        UserId = user.UserId,
                        ActionCode = ActionCode.ReqAction,
                        NotificationTypeCode = NotificationTypeCode.DraftInjuryReport,
                        SourceReferenceKeyDat = new Dictionary<string, string>(),
                        SourceSystemCode = SourceSystemCode.JALMENIA,
                        CreateTimestamp = now,
                    };
                    user.Notifications.Add(notification);
                }
                notification.ViewedInd = notification.ReadInd = false;
                notification.LastUpdateTimestamp = now;
                return Json.Ok(new InjuryReportResponse { InjuryReportResponseCode = InjuryReportResponseCodes.Success });
            }
        });

        injuryReport.MapPost("GetPossibleInjuries", (DataStore store) =>
        {
            lock (store.Sync)
            {
                var codes = store.Data.InjuryCodes;
                return Json.Ok(new GetPossibleInjuriesResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    Injuries = new Injuries { NatureOfInjuries = codes.NatureOfInjuries.ToList(), PartOfBodies = codes.PartsOfBody.ToList() },
                    GetPossibleInjuriesResponseCode = GetPossibleInjuriesResponse.GetPossibleInjuriesResponseCodes.Success,
                });
            }
        });

        // Whether the nature of injury can be said of the part of body, and whether that part
        // needs a side; a nature or part not known is an invalid request.
        injuryReport.MapPost("ValidateInjury", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<ValidateInjury>(http.Request);
            lock (store.Sync)
            {
                var codes = store.Data.InjuryCodes;
                if (!codes.NatureOfInjuries.Contains(request.NatureOfInjury) || !codes.PartsOfBody.Contains(request.PartOfBody))
                {
                    return Json.Ok(new ValidateInjuryResponse
                    {
                        ResponseCode = BaseResponseCode.Error,
                        ValidateInjuryResponseCode = ValidateInjuryResponse.ValidateInjuryResponseCodes.InvalidRequest,
                    });
                }
                return Json.Ok(new ValidateInjuryResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    ValidateInjuryResponseCode = ValidateInjuryResponse.ValidateInjuryResponseCodes.Success,
                    InjuryValidationMessages = new InjuryValidationMessages
                    {
                        ValidNatureOfInjuryPartOfBodyCombination = !codes.InvalidCombinations.Contains(new InjuryCombination(request.NatureOfInjury, request.PartOfBody)),
                        PartOfBodyRequiresSide = codes.PartsOfBodyWithSides.Contains(request.PartOfBody),
                    },
                });
            }
        });

        // An accident cannot happen in the future or before the user was born.
        injuryReport.MapPost("ValidateDateOfAccident", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<InjuryReportRequest>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var code = request.DateOfAccident == default
                    ? ValidateDateOfAccident.ValidateDateOfAccidentResponseCodes.InvalidRequest
                    : request.DateOfAccident.Date > store.Now().LocalDateTime.Date || request.DateOfAccident.Date < user.Profile.BirthDate.Date
                        ? ValidateDateOfAccident.ValidateDateOfAccidentResponseCodes.InvalidDateOfAccident
                        : ValidateDateOfAccident.ValidateDateOfAccidentResponseCodes.Success;
                return Json.Ok(new ValidateDateOfAccident { ResponseCode = BaseResponseCode.Ok, ValidateDateOfAccidentResponseCode = code });
            }
        });

        // Keeps the report as submitted: a report of a new accident gets the next claim number, a
        // report about a claim keeps the claim's. The user's draft and its home action are gone.
        // A report with no accident date, or no injury and no mental health concern, is refused.
        injuryReport.MapPost("SubmitInjuryReport", async (HttpContext http, DataStore store) =>
        {
            var report = await Json.ReadAsync<InjuryReport>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var master = report.InjuryReportMaster;
                var hasInjury = report.InjuryReportSpecificInjuries?.Count > 0 || report.InjuryReportInjuryDetail?.HasMentalHealthConcern == true;
                if (master?.AccidentDate == null || !hasInjury
                    || (master.ClaimNumber != null && !user.Claims.Any(c => c.ClaimNumber == master.ClaimNumber)))
                {
                    return Json.Ok(new SubmitInjuryReportResponse
                    {
                        ResponseCode = BaseResponseCode.Error,
                        SubmitInjuryReportResponseCode = SubmitInjuryReportResponse.SubmitInjuryReportResponseCodes.Error,
                    });
                }

                var now = store.Now().UtcDateTime;
                report.InjuryReportTransactionNumber = user.DraftInjuryReport?.InjuryReportTransactionNumber ?? Guid.NewGuid();
                master.TransactionNumber = report.InjuryReportTransactionNumber;
                master.UserId = user.UserId;
                master.ClaimNumber ??= NextClaimNumber(store);
                master.ResumeAt = null;
                master.CreateTimestamp = user.DraftInjuryReport?.InjuryReportMaster?.CreateTimestamp ?? now;
                master.LastUpdateTimestamp = now;
                master.ReportSubmitted = now;
                user.InjuryReports.Add(report);
                user.DraftInjuryReport = null;
                user.Notifications.RemoveAll(n => n.NotificationTypeCode == NotificationTypeCode.DraftInjuryReport);
                return Json.Ok(new SubmitInjuryReportResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    SubmitInjuryReportResponseCode = SubmitInjuryReportResponse.SubmitInjuryReportResponseCodes.Ok,
                });
            }
        });

        // The injury of one of the user's claims, described by the user; its home action is done.
        injuryReport.MapPost("UpdateInjury", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<UpdateInjuryRequest>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var code = !user.IsVerified ? UpdateInjuryResponse.UpdateInjuryResponseCodes.UnverifiedUser
                    : string.IsNullOrWhiteSpace(request.InjuryReportDescription) || !user.Claims.Any(c => c.ClaimNumber == request.ClaimNumber)
                        ? UpdateInjuryResponse.UpdateInjuryResponseCodes.Error
                        : UpdateInjuryResponse.UpdateInjuryResponseCodes.Ok;
                if (code == UpdateInjuryResponse.UpdateInjuryResponseCodes.Ok)
                {
                    user.InjuryUpdates.Add(request);
                    user.Notifications.RemoveAll(n => n.NotificationTypeCode == NotificationTypeCode.UpdateInjury
                        && n.SourceReferenceKeyDat?.GetValueOrDefault("ClaimNumber") == request.ClaimNumber);
                }
                return Json.Ok(new UpdateInjuryResponse
                {
                    ResponseCode = code == UpdateInjuryResponse.UpdateInjuryResponseCodes.Ok ? BaseResponseCode.Ok : BaseResponseCode.Error,
                    Success = code == UpdateInjuryResponse.UpdateInjuryResponseCodes.Ok,
                    UpdateInjuryResponseCode = code,
                });
            }
        });
    }

    /// <summary>One past the highest claim number the server knows (claims and submitted reports).</summary>
    private static string NextClaimNumber(DataStore store)
    {
        var numbers = store.Data.Users.SelectMany(u => u.Claims.Select(c => c.ClaimNumber).Concat(u.InjuryReports.Select(r => r.InjuryReportMaster.ClaimNumber)))
            .Concat(store.Data.Claimants.SelectMany(c => c.Claims.Select(claim => claim.ClaimNumber)))
            .Select(n => long.TryParse(n, out var number) ? number : 0);
        return (numbers.DefaultIfEmpty(0).Max() + 1).ToString();
    }
}
