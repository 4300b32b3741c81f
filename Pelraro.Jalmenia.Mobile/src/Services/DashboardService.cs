/*
 * Fetches the two dashboard responses through ApiService on the signed-in client and returns them
 * unread, leaving their codes to the caller.
 */
using Pelraro.Jalmenia.Mobile.Models.Dashboard;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    public class DashboardService : ApiService, IDashboardService
    {
        public DashboardService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public Task<DashboardResponse> GetDashboard()
        {
            // Both calls send an empty JSON object as the body, as no request is given.
            return PostAsync<DashboardResponse>("api/Dashboard/GetDashboard");
        }

        public Task<DashboardGetDashboardClaimsResponse> GetDashboardClaims()
        {
            return PostAsync<DashboardGetDashboardClaimsResponse>("api/Dashboard/GetDashboardClaims");
        }
    }
}
