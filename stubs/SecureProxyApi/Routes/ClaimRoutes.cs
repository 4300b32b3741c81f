// Stand-in for the secure proxy API (not part of the app): the Claim routes (ClaimGetClaimsResponse,
// PrimaryClaimResponse), reading and changing the signed-in user's stored claims.
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.PrimaryClaimResponse;

namespace SecureProxyApi.Routes;

public static class ClaimRoutes
{
    public static void MapClaimRoutes(this IEndpointRouteBuilder app)
    {
        var claims = app.MapGroup("api/Claim").RequireSignedInUser();

        // The user's claims, primary claim first, then the latest accident first.
        claims.MapPost("GetClaims", (HttpContext http, DataStore store) =>
        {
            lock (store.Sync)
            {
                var list = new Claims();
                list.AddRange(http.SignedInUser().Claims.OrderByDescending(c => c.IsPrimaryClaim).ThenByDescending(c => c.AccidentDate));
                return Json.Ok(new ClaimGetClaimsResponse { ResponseCode = BaseResponseCode.Ok, Claims = list });
            }
        });

        // Makes the claim the user's only primary claim; no claim number leaves none primary. A
        // claim that is not the user's is refused.
        claims.MapPost("PrimaryClaim", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<ClaimRequest>(http.Request);
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                if (!string.IsNullOrEmpty(request.ClaimNumber) && user.Claims.All(c => c.ClaimNumber != request.ClaimNumber))
                {
                    return Json.Ok(new PrimaryClaimResponse { ResponseCode = BaseResponseCode.Error, PrimaryClaimResponseCode = PrimaryClaimResponseCodes.InvalidRequest });
                }
                user.Claims.ForEach(c => c.IsPrimaryClaim = c.ClaimNumber == request.ClaimNumber);
            }
            return Json.Ok(new PrimaryClaimResponse { ResponseCode = BaseResponseCode.Ok, PrimaryClaimResponseCode = PrimaryClaimResponseCodes.Ok });
        });
    }
}
