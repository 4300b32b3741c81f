/*
 * Plain data holder for one alert on a client, keyed by ClientId and AlertId, typed by two Code
 * values and bounded by ActiveDate and InactiveDate.
 */
namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class Alert
    {
        public string ClientId { get; set; }
        public string AlertId { get; set; }
        public Code AlertType { get; set; }
        public string AlertDescription { get; set; }
        /// <summary>
        /// DateTime is not nullable, so an unset date reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime ActiveDate { get; set; }
        public System.DateTime InactiveDate { get; set; }
        public string OrgLastMod { get; set; }
        public string OrgAuthor { get; set; }
        public Code UsageType { get; set; }
    }
}
