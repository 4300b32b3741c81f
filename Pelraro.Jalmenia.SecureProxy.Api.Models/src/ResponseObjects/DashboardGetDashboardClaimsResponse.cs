/*
 * Adds a list of DashboardClaim entries to the base response code for dashboard claims.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class DashboardGetDashboardClaimsResponse : BaseResponse
    {
        public List<DashboardClaim> DashboardClaims { get; set; }
    }
}
