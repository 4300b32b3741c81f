// Stand-in for the secure proxy API (not part of the app): the System routes, asked before sign-in
// (001 GetSystemInformationResponse, GetPelraroContactDetailsResponse, SystemEndpointResponse).
using Pelraro.ClientServices.Api.Models.Models;
using Pelraro.ClientServices.Api.Models.RequestModels;
using Pelraro.ClientServices.Api.Models.ResponseModels;
using SecureProxyApi.Data;

namespace SecureProxyApi.Routes;

public static class SystemRoutes
{
    public static void MapSystemRoutes(this IEndpointRouteBuilder app)
    {
        var system = app.MapGroup("api/System");

        // The configuration values, the server's time, and the maintenance notices open now.
        system.MapPost("GetSystemInformation", (DataStore store) =>
        {
            var now = store.Now();
            lock (store.Sync)
            {
                var data = store.Data.System;
                var configurations = new Dictionary<string, string>(data.Configurations ?? new())
                {
                    [ConfigConstants.SystemDateTime] = now.ToString("o")
                };
                var messages = (data.MaintenanceMessages ?? new())
                    .Where(m => (m.StartDate == null || m.StartDate <= now.UtcDateTime)
                             && (m.EndDate == null || m.EndDate > now.UtcDateTime))
                    .Select(m => new MaintenanceMessageResponse { Title = m.Title ?? "", Message = m.Message ?? "" })
                    .ToList();
                return Json.Ok(new GetSystemInformationResponse { Configurations = configurations, MaintenanceMessages = messages });
            }
        });

        system.MapPost("GetContactDetails", (DataStore store) =>
            Json.Ok(new GetPelraroContactDetailsResponse { PelraroContactDetails = store.Data.System.ContactDetails }));

        // The hosts the app should use for this user: the user's override from the data, or else
        // this server's own address.
        system.MapPost("GetEndpointConfiguration", async (HttpContext http, DataStore store) =>
        {
            var request = await Json.ReadAsync<SystemEndpointRequest>(http.Request);
            var own = $"{http.Request.Scheme}://{http.Request.Host}";
            EndpointOverride match;
            lock (store.Sync)
            {
                match = string.IsNullOrWhiteSpace(request.Username) ? null : store.Data.System.EndpointOverrides?
                    .FirstOrDefault(o => string.Equals(o.Username, request.Username.Trim(), StringComparison.OrdinalIgnoreCase));
            }
            return Json.Ok(new SystemEndpointResponse(new SystemEndpoints
            {
                IdHostnameOverride = string.IsNullOrWhiteSpace(match?.IdHostname) ? own : match.IdHostname,
                ApiHostnameOverride = string.IsNullOrWhiteSpace(match?.ApiHostname) ? own : match.ApiHostname
            }));
        });
    }
}
