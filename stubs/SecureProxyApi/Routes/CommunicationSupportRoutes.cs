// Stand-in for the secure proxy API (not part of the app): the CommunicationSupport routes
// (CommunicationSupportGetMediaResponse): the videos of the communication support material.
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;

namespace SecureProxyApi.Routes;

public static class CommunicationSupportRoutes
{
    public static void MapCommunicationSupportRoutes(this IEndpointRouteBuilder app)
    {
        var communicationSupport = app.MapGroup("api/CommunicationSupport").RequireSignedInUser();

        // The videos in their Order.
        communicationSupport.MapPost("GetMedia", (DataStore store) =>
        {
            lock (store.Sync)
            {
                return Json.Ok(new CommunicationSupportGetMediaResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    Videos = store.Data.System.Videos.OrderBy(v => v.Order).ToList(),
                });
            }
        });
    }
}
