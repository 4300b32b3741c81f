/*
 * A client relationship seen from one side: the ClientRelationship link plus the related client's
 * id, type, legal name, billing number and specialty code.
 */
namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class Relationship
    {
        public ClientRelationship ClientRelationship { get; set; }
        public string RelatedClientId { get; set; }
        public Code RelatedClientType { get; set; }
        public Code RelatedClientSensitivityIndicator { get; set; }
        public Code RelatedClientLegalName { get; set; }
        public string BillingNumber { get; set; }
        public Code PractitionerSpecialtyCode { get; set; }
    }
}
