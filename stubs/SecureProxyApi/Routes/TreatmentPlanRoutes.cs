// Stand-in for the secure proxy API (not part of the app): the TreatmentPlan routes
// (GetTreatmentPlansResponse, GetActiveTreatmentPlanCountResponse, GetPreAuthorizedTreatmentResponse),
// computed from the signed-in user's plans and pre-authorized treatment.
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;

namespace SecureProxyApi.Routes;

public static class TreatmentPlanRoutes
{
    public static void MapTreatmentPlanRoutes(this IEndpointRouteBuilder app)
    {
        var plans = app.MapGroup("api/TreatmentPlan").RequireSignedInUser();

        // The plans of one claim of the user's (of every claim when none is named), latest
        // assessment first. Unverified users get none.
        plans.MapPost("GetTreatmentPlans", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<ClaimRequest>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!user.IsVerified)
                {
                    return Json.Ok(new GetTreatmentPlansResponse { ResponseCode = BaseResponseCode.NotAllowed, GetTreatmentPlansResponseCode = GetTreatmentPlansResponse.GetTreatmentPlansResponseCodes.UnverifiedUser });
                }
                if (request.ClaimNumber != null && user.Claims.All(c => c.ClaimNumber != request.ClaimNumber))
                {
                    return Json.Ok(new GetTreatmentPlansResponse { ResponseCode = BaseResponseCode.Error, GetTreatmentPlansResponseCode = GetTreatmentPlansResponse.GetTreatmentPlansResponseCodes.InvalidRequest });
                }
                return Json.Ok(new GetTreatmentPlansResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    GetTreatmentPlansResponseCode = GetTreatmentPlansResponse.GetTreatmentPlansResponseCodes.Ok,
                    TreatmentPlans = user.TreatmentPlans
                        .Where(p => request.ClaimNumber == null || p.ClaimNumber == request.ClaimNumber)
                        .OrderByDescending(p => p.DateOfAssessment)
                        .ToList(),
                    IsPreAuthorizedForTreatment = PreAuthorized(user, store) != null,
                });
            }
        });

        plans.MapPost("GetActiveTreatmentPlanCount", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!user.IsVerified)
                {
                    return Json.Ok(new GetActiveTreatmentPlanCountResponse { ResponseCode = BaseResponseCode.NotAllowed, GetActiveTreatmentPlanCountResponseCode = GetActiveTreatmentPlanCountResponse.GetActiveTreatmentPlanCountResponseCodes.UnverifiedUser });
                }
                return Json.Ok(new GetActiveTreatmentPlanCountResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    GetActiveTreatmentPlanCountResponseCode = GetActiveTreatmentPlanCountResponse.GetActiveTreatmentPlanCountResponseCodes.Ok,
                    ActiveCount = user.TreatmentPlans.Count(p => p.Status == TreatmentPlanStatus.Active),
                });
            }
        });

        plans.MapPost("GetPreAuthorizedTreatment", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!user.IsVerified)
                {
                    return Json.Ok(new GetPreAuthorizedTreatmentResponse { ResponseCode = BaseResponseCode.NotAllowed, GetPreAuthorizedTreatmentResponseCode = GetPreAuthorizedTreatmentResponse.GetPreAuthorizedTreatmentResponseCodes.UnverifiedUser });
                }
                var treatment = PreAuthorized(user, store);
                return Json.Ok(new GetPreAuthorizedTreatmentResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    GetPreAuthorizedTreatmentResponseCode = GetPreAuthorizedTreatmentResponse.GetPreAuthorizedTreatmentResponseCodes.Ok,
                    IsPreAuthorizedForTreatment = treatment != null,
                    PreAuthorizedTreatment = treatment,
                });
            }
        });
    }

    /// <summary>The user's pre-authorized treatment while it holds (flagged and not expired), else null.</summary>
    private static PreAuthorizedTreatment PreAuthorized(UserRecord user, DataStore store)
    {
        var treatment = user.PreAuthorizedTreatment;
        return user.IsPreAuthorizedForTreatment && treatment != null
            && (treatment.PreAuthExpiration == null || treatment.PreAuthExpiration.Value.Date >= store.Now().Date)
            ? treatment
            : null;
    }
}
