// Stand-in for the secure proxy API (not part of the app): the Dashboard routes
// (DashboardGetDashboardResponse, DashboardGetDashboardClaimsResponse), computed from the user's data.
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.BaseResponse;

namespace SecureProxyApi.Routes;

public static class DashboardRoutes
{
    public static void MapDashboardRoutes(this IEndpointRouteBuilder app)
    {
        var dashboard = app.MapGroup("api/Dashboard").RequireSignedInUser();

        // The stored flags and items plus those computed from the account: whether it is
        // verified, the user's name, the notifications not yet viewed and the open actions (a
        // required one until it is done or removed, another until it is read).
        dashboard.MapPost("GetDashboard", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                var flags = user.Dashboard.Flags.Where(f => f.FlagName != DashboardConstants.IsUnverifiedUser).ToList();
                flags.Add(new Flag(DashboardConstants.IsUnverifiedUser, !user.IsVerified));
                var info = user.Dashboard.AdditionalInfo.Where(i => i.ItemName != DashboardConstants.FirstName && i.ItemName != DashboardConstants.LastName).ToList();
                info.Add(new AdditionalItem(DashboardConstants.FirstName, user.Profile?.FirstName));
                info.Add(new AdditionalItem(DashboardConstants.LastName, user.Profile?.LastName));
                return Json.Ok(new DashboardGetDashboardResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    Flags = flags,
                    AdditionalInfo = info,
                    NonViewedNotificationCount = user.Notifications.Count(n => !n.ViewedInd),
                    ActionRequiredList = user.Notifications.Where(n => n.ActionCode == ActionCode.ReqAction || n.ActionCode == ActionCode.Action && !n.ReadInd).ToList(),
                });
            }
        });

        // Each claim with its latest weekly compensation rate, primary claim first.
        dashboard.MapPost("GetDashboardClaims", (HttpContext http, DataStore store) =>
        {
            var user = http.SignedInUser();
            lock (store.Sync)
            {
                return Json.Ok(new DashboardGetDashboardClaimsResponse
                {
                    ResponseCode = BaseResponseCode.Ok,
                    DashboardClaims = user.Claims.OrderByDescending(c => c.IsPrimaryClaim).Select(claim => new DashboardClaim
                    {
                        Claim = claim,
                        WeeklyCompensationRate = user.CompensationRates
                            .Where(r => r.ClaimId == claim.ClaimNumber)
                            .OrderByDescending(r => r.BenefitRateEffectiveDate)
                            .Select(r => (decimal?)r.BenefitRateAmount)
                            .FirstOrDefault(),
                    }).ToList(),
                });
            }
        });
    }
}
