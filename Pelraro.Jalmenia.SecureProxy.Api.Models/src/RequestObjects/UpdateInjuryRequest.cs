/*
 * Request pairing a claim number with a new injury report description.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects
{
    public class UpdateInjuryRequest
    {
        public string ClaimNumber { get; set; }
        public string InjuryReportDescription { get; set; }
    }
}
