// Stand-in for the secure proxy API (not part of the app): the SystemEvent route
// (SubmitSystemEventResponse): records an event of one of the signed-in user's claims.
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

        events.MapPost("SubmitSystemEvent", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<SystemEventRequest>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var code = !user.IsVerified ? SubmitSystemEventResponseCodes.UnverifiedClientId
                    : user.Claims.All(c => c.ClaimNumber != request.ClaimNumber) ? SubmitSystemEventResponseCodes.ClaimNotAssociated
                    : string.IsNullOrWhiteSpace(request.EventTypeCd) ? SubmitSystemEventResponseCodes.Error
                    : SubmitSystemEventResponseCodes.Ok;
                if (code != SubmitSystemEventResponseCodes.Ok)
                {
                    return Json.Ok(new SubmitSystemEventResponse { ResponseCode = BaseResponseCode.Error, SubmitSystemEventResponseCode = code });
                }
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
                return Json.Ok(new SubmitSystemEventResponse { ResponseCode = BaseResponseCode.Ok, SubmitSystemEventResponseCode = code, Success = true });
            }
        });
    }
}
