/*
 * Link between two clients, each with its own role Code, plus the relationship type, the scope and
 * the effective start and end dates. Deleted flags the link as removed, and a
 * ClientAddressAssociation can be attached.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class ClientRelationship
    {
        public string RelationshipId { get; set; }
        public string ClientId1 { get; set; }
        public string ClientId2 { get; set; }
        public Code Client1RoleCode { get; set; }
        public Code Client2RoleCode { get; set; }
        public Code RelationshipTypeCode { get; set; }
        public DateTime EffectiveStartDate { get; set; }
        public DateTime EffectiveEndDate { get; set; }
        public Code Scope { get; set; }
        public string AlertDescription { get; set; }
        public DateTime LastUpdateDateTime { get; set; }
        public bool Deleted { get; set; }

        public ClientAddressAssociation ClientAddressAssociation { get; set; }
    }
}
