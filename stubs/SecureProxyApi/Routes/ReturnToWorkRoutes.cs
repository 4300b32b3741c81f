// Stand-in for the secure proxy API (not part of the app): the ReturnToWork routes
// (GetModifiedWorkOptionsResponse, IsEligibleForModifiedWorkOptionsResponse,
// SubmitModifiedWorkOptionsResponse, CanUserRemindMeLaterResponse, RemindMeLaterResponse,
// GetMedicalAssessmentResponse). A verified worker offered modified work options may choose among
// them once, or put the choice off a few times (Settings.MaxModifiedWorkReminders).
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;

namespace SecureProxyApi.Routes;

public static class ReturnToWorkRoutes
{
    public static void MapReturnToWorkRoutes(this IEndpointRouteBuilder app)
    {
        var returnToWork = app.MapGroup("api/ReturnToWork").RequireSignedInUser();

        returnToWork.MapPost("IsEligibleForModifiedWorkOptions", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                return Json.Ok(new IsEligibleForModifiedWorkOptionsResponse
                {
                    ResponseCode = user.IsVerified ? BaseResponseCode.Ok : BaseResponseCode.NotAllowed,
                    IsEligibleForModifiedWorkOptionsCode = user.IsVerified
                        ? IsEligibleForModifiedWorkOptionsResponse.IsEligibleForModifiedWorkOptionsResponses.Ok
                        : IsEligibleForModifiedWorkOptionsResponse.IsEligibleForModifiedWorkOptionsResponses.UnverifiedClientId,
                    IsEligibleForModifiedWork = IsEligible(user),
                });
            }
        });

        returnToWork.MapPost("GetModifiedWorkOptions", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!user.IsVerified)
                {
                    return Json.Ok(new GetModifiedWorkOptionsResponse { ResponseCode = BaseResponseCode.NotAllowed, GetModifiedWorkOptionsResponseCode = GetModifiedWorkOptionsResponse.GetModifiedWorkOptionsResponseCodes.UnverifiedClientId });
                }
                return Json.Ok(new GetModifiedWorkOptionsResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    GetModifiedWorkOptionsResponseCode = GetModifiedWorkOptionsResponse.GetModifiedWorkOptionsResponseCodes.Ok,
                    ModifiedWorkOptions = user.ModifiedWorkOptions.ToList(),
                });
            }
        });

        // Keeps the choice when the worker may still choose, every chosen option is one offered,
        // and at least one option or another in their words is given; the questionnaire's action
        // notifications are then read.
        returnToWork.MapPost("SubmitModifiedWorkOptions", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<SubmitModifiedWorkRequest>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!user.IsVerified)
                {
                    return Json.Ok(new SubmitModifiedWorkOptionsResponse { ResponseCode = BaseResponseCode.NotAllowed, SubmitModifiedWorkOptionsResponseCode = SubmitModifiedWorkOptionsResponse.SubmitModifiedWorkOptionsResponseCodes.UnverifiedClientId });
                }
                var chosen = request.ModifiedWorkOptions ?? new List<ModifiedWorkOption>();
                var offered = chosen.Select(c => user.ModifiedWorkOptions.FirstOrDefault(o => o.IndustryCode == c?.IndustryCode && o.ModifiedWorkDescription == c?.ModifiedWorkDescription)).ToList();
                var other = string.IsNullOrWhiteSpace(request.OtherModifiedWorkOption) ? null : request.OtherModifiedWorkOption.Trim();
                if (!IsEligible(user) || offered.Contains(null) || (offered.Count == 0 && other == null))
                {
                    return Json.Ok(new SubmitModifiedWorkOptionsResponse { ResponseCode = BaseResponseCode.Error, SubmitModifiedWorkOptionsResponseCode = SubmitModifiedWorkOptionsResponse.SubmitModifiedWorkOptionsResponseCodes.Error });
                }
                user.ModifiedWorkChoice = new ModifiedWorkChoice { Options = offered.Distinct().ToList(), Other = other, SubmittedAt = store.Now() };
                user.Notifications.RemoveAll(n => n.NotificationTypeCode == NotificationTypeCode.ReturnToWorkQues);
                return Json.Ok(new SubmitModifiedWorkOptionsResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    SubmitModifiedWorkOptionsResponseCode = SubmitModifiedWorkOptionsResponse.SubmitModifiedWorkOptionsResponseCodes.Ok,
                    Success = true,
                });
            }
        });

        returnToWork.MapPost("CanUserRemindMeLater", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                return Json.Ok(new CanUserRemindMeLaterResponse
                {
                    ResponseCode = user.IsVerified ? BaseResponseCode.Ok : BaseResponseCode.NotAllowed,
                    CanUserRemindMeLaterResponseCode = user.IsVerified
                        ? CanUserRemindMeLaterResponse.CanUserRemindMeLaterResponseCodes.Ok
                        : CanUserRemindMeLaterResponse.CanUserRemindMeLaterResponseCodes.UnverifiedClientId,
                    Success = user.IsVerified,
                    CanUserRemindMeLater = CanRemindLater(user, store),
                });
            }
        });

        returnToWork.MapPost("RemindMeLater", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!CanRemindLater(user, store))
                {
                    return Json.Ok(new RemindMeLaterResponse
                    {
                        ResponseCode = BaseResponseCode.Error,
                        RemindMeLaterResponseCode = user.IsVerified ? RemindMeLaterResponse.RemindMeLaterResponseCodes.Error : RemindMeLaterResponse.RemindMeLaterResponseCodes.UnverifiedClientId,
                    });
                }
                user.ModifiedWorkRemindersUsed++;
                return Json.Ok(new RemindMeLaterResponse { ResponseCode = BaseResponseCode.Ok, RemindMeLaterResponseCode = RemindMeLaterResponse.RemindMeLaterResponseCodes.Ok, Success = true });
            }
        });

        // The latest assessment with its work capabilities in their order; none gives null.
        returnToWork.MapPost("GetMedicalAssessment", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!user.IsVerified)
                {
                    return Json.Ok(new GetMedicalAssessmentResponse { ResponseCode = BaseResponseCode.NotAllowed, MedicalAssessmentResponseCode = GetMedicalAssessmentResponse.MedicalAssessmentResponseCodes.UnverifiedClientId });
                }
                var assessment = user.MedicalAssessment;
                return Json.Ok(new GetMedicalAssessmentResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    MedicalAssessmentResponseCode = GetMedicalAssessmentResponse.MedicalAssessmentResponseCodes.Ok,
                    MedicalAssessment = assessment == null ? null : new MedicalAssessment
                    {
                        PractitionerFirstName = assessment.PractitionerFirstName,
                        PractitionerLastName = assessment.PractitionerLastName,
                        PractitionerOrganizationName = assessment.PractitionerOrganizationName,
                        SubmittedTimestamp = assessment.SubmittedTimestamp,
                        WorkCapabilities = assessment.WorkCapabilities?.OrderBy(c => c.SortOrder).ToList(),
                    },
                });
            }
        });
    }

    /// <summary>A verified worker offered options who has not chosen yet.</summary>
    private static bool IsEligible(UserRecord user) =>
        user.IsVerified && user.ModifiedWorkOptions.Count > 0 && user.ModifiedWorkChoice == null;

    private static bool CanRemindLater(UserRecord user, DataStore store) =>
        IsEligible(user) && user.ModifiedWorkRemindersUsed < store.Data.Settings.MaxModifiedWorkReminders;
}
