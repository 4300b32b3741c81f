namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    /// <summary>
    /// Plain entity that links a client to an address row.
    /// </summary>
    public class ClientAddressAssociation
    {
        //Required: A valid CLIENT_ID
        public string ClientId { get; set; }

        //If this row is an inherited row, the ADDRESS_ID from the inhertied row.
        //Otherwise, zero.
        public string InheritedAddressId { get; set; }

        //Nonzero when ADDRESS_CLIENT_IDis not the same as CLIENT_ID
        public string ClientRelationId { get; set; }

        //For updating the row, must be an existing ADDRESS_ID
        public string RelatedAddressId { get; set; }

        //Required
        //CDEncDateTime.sDateTime
        //garbage/arbitrary, ignored
        public System.DateTime LastUpdateDateTime { get; set; }
        /// <summary>
        /// Marks the association as removed rather than dropping it.
        /// </summary>
        public bool Deleted { get; set; }
    }
}
