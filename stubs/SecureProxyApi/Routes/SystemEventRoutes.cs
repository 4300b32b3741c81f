// Stand-in for the secure proxy API (not part of the app): the SystemEvent route
// (SubmitSystemEventResponse), recording the events the app reports in the signed-in user's data.
using Pelraro.Jalmenia.Common.Models.SystemEvent;
using Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.SubmitSystemEventResponse;

namespace SecureProxyApi.Routes;

public static class SystemEventRoutes
{
    public static void MapSystemEventRoutes(this IEndpointRouteBuilder app)
    {
        var events = app.MapGroup("api/SystemEvent").RequireSignedInUser();

        // Kept for a verified user, about one of the user's claims (or none).
        events.MapPost("SubmitSystemEvent", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<SystemEventRequest>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var code = !user.IsVerified ? SubmitSystemEventResponseCodes.UnverifiedClientId
                    : !string.IsNullOrEmpty(request.ClaimNumber) && user.Claims.All(c => c.ClaimNumber != request.ClaimNumber) ? SubmitSystemEventResponseCodes.ClaimNotAssociated
                    : SubmitSystemEventResponseCodes.Ok;
                if (code == SubmitSystemEventResponseCodes.Ok)
                {
                    var now = store.Now().UtcDateTime;
                    user.SystemEvents.Add(new SystemEvent
                    {
                        SystemEventId = Guid.NewGuid().ToString(),
                        UserId = user.UserId.ToString(),
                        ClaimNumber = request.ClaimNumber,
                        EventTypeCd = request.EventTypeCd,
                        EventTypeTxt = request.EventTypeTxt,
                        EventTimestamp = now,
                        CreateTimestamp = now,
                        CreateId = user.UserName,
                        LastUpdateTimestamp = now,
                        LastUpdateId = user.UserName,
                    });
                }
                return Json.Ok(new SubmitSystemEventResponse
                {
                    ResponseCode = code == SubmitSystemEventResponseCodes.Ok ? BaseResponseCode.Ok : BaseResponseCode.Error,
                    Success = code == SubmitSystemEventResponseCodes.Ok,
                    SubmitSystemEventResponseCode = code,
                });
            }
        });
    }
}
