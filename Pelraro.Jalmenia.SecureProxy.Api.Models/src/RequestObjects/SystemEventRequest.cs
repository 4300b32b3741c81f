/*
 * Request carrying a claim number and an event type given both as code and text.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects
{
    public class SystemEventRequest
    {
        public string ClaimNumber{ get; set; }
        public string EventTypeCd { get; set; }
        public string EventTypeTxt { get; set; }
    }
}
