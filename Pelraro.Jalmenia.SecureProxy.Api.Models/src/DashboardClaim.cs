/*
 * Pairs a Claim with its weekly compensation rate, which may be null.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    public class DashboardClaim
    {
        public Claim Claim { get; set; }

        public decimal? WeeklyCompensationRate { get; set; }
    }
}
