// Stand-in for the secure proxy API (not part of the app): the Claim routes (ClaimGetClaimsResponse),
// answered from the signed-in user's claims.
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;

namespace SecureProxyApi.Routes;

public static class ClaimRoutes
{
    public static void MapClaimRoutes(this IEndpointRouteBuilder app)
    {
        var claims = app.MapGroup("api/Claim").RequireSignedInUser();

        claims.MapPost("GetClaims", (HttpContext http, DataStore store) =>
        {
            lock (store.Sync)
            {
                var userClaims = new Claims();
                userClaims.AddRange(http.SignedInUser().Claims);
                return Json.Ok(new ClaimGetClaimsResponse { ResponseCode = BaseResponseCode.Ok, Claims = userClaims });
            }
        });
    }
}
