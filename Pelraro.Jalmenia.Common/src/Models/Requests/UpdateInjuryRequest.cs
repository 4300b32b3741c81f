/*
 * Request identifying the user, client and claim, with new injury description text.
 */
namespace Pelraro.Jalmenia.Common.Models.Requests
{
    public class UpdateInjuryRequest
    {
        public string UserId { get; set; }

        public string ClientId { get; set; }

        public string ClaimNumber { get; set; }

        public string InjuryDescription { get; set; }
    }
}
