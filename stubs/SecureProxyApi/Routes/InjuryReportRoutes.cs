// Stand-in for the secure proxy API (not part of the app): the InjuryReport routes
// (GetDraftInjuryReportResponse, 003 InjuryReportResponse for saving the draft,
// GetPossibleInjuriesResponse, ValidateInjuryResponse, ValidateDateOfAccident), worked out from the
// injury codes and the signed-in user's data.
using InjuryReport = Pelraro.Jalmenia.Common.Models.InjuryReport.InjuryReport;
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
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
    }
}
