// Stand-in for the secure proxy API (not part of the app): the Provider route
// (GetProvidersResponse): the clinics of a type, or of every type when none is named.
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.ProviderResponse;

namespace SecureProxyApi.Routes;

public static class ProviderRoutes
{
    public static void MapProviderRoutes(this IEndpointRouteBuilder app)
    {
        app.MapGroup("api/Provider").RequireSignedInUser().MapPost("GetProviders", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<GetProviderRequest>(http.Request);
            lock (store.Sync)
            {
                var providers = store.Data.Providers
                    .Where(p => string.IsNullOrEmpty(request.ProviderType) || string.Equals(p.ClinicType, request.ProviderType, StringComparison.OrdinalIgnoreCase))
                    .ToList();
                return Json.Ok(new GetProvidersResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    Providers = providers,
                    ProviderResponseCode = providers.Count > 0 ? ProviderResponseCodes.Success : ProviderResponseCodes.NoProviderFound,
                });
            }
        });
    }
}
