/*
 * Event recorded against a claim: numeric type and channel codes, a description, the acting user,
 * the claim id and number, a routing value and an event id.
 */
namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class EcoEvent
    {
        public int EventType { get; set; }
        public string EventDescription { get; set; }
        public string EventUserId { get; set; }
        public int EventChannel { get; set; }
        public string ClaimId { get; set; }
        public string ClaimNumber { get; set; }
        public string RoutingValue { get; set; }
        public int EventId { get; set; }
    }
}
