using Pelraro.Jalmenia.Mobile.Models.Dashboard;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    /// <summary>
    /// Contract for what the home page shows: the user's flags, actions and claims.
    /// </summary>
    public interface IDashboardService
    {
        Task<DashboardResponse> GetDashboard();
        Task<DashboardGetDashboardClaimsResponse> GetDashboardClaims();
    }
}
