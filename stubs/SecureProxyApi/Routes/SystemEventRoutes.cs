// Stand-in for the secure proxy API (not part of the app): the SystemEvent route
// (SubmitSystemEventResponse), which keeps each event the app reports for the signed-in user.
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
        var systemEvent = app.MapGroup("api/SystemEvent").RequireSignedInUser();

        // An event needs its type; a claim number, when given, is one of the user's claims.
        systemEvent.MapPost("SubmitSystemEvent", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<SystemEventRequest>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (string.IsNullOrWhiteSpace(request.EventTypeCd))
                {
                    return Json.Ok(new SubmitSystemEventResponse { ResponseCode = BaseResponseCode.Error, SubmitSystemEventResponseCode = SubmitSystemEventResponseCodes.Error });
                }
                if (!string.IsNullOrEmpty(request.ClaimNumber) && !user.Claims.Any(c => c.ClaimNumber == request.ClaimNumber))
                {
                    return Json.Ok(new SubmitSystemEventResponse { ResponseCode = BaseResponseCode.Error, SubmitSystemEventResponseCode = SubmitSystemEventResponseCodes.ClaimNotAssociated });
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
                return Json.Ok(new SubmitSystemEventResponse { ResponseCode = BaseResponseCode.Ok, Success = true });
            }
        });
    }
}
