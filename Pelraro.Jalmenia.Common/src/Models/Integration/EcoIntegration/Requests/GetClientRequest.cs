/*
 * Request contract for fetching one or more clients by id, with flags choosing which parts of each
 * Client come back. GetClientResponse shares the GetClient base and returns the matching list of
 * Client.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using System.Collections.Generic;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Requests
{
    [System.Runtime.Serialization.DataContract]
    public class GetClientRequest : GetClient
    {
        /// <summary>
        /// Several ids can be sent in one call; the list is null until assigned.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<string> ClientIds { get; set; }
        /// <summary>
        /// Each Return flag pairs by name with a Client collection: Names, Addresses, PhoneNumbers,
        /// EmailAddresses, Alerts and Relationships.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool ReturnNames { get; set; }
        [System.Runtime.Serialization.DataMember]
        public bool ReturnAddresses { get; set; }
        [System.Runtime.Serialization.DataMember]
        public bool ReturnPhones { get; set; }
        [System.Runtime.Serialization.DataMember]
        public bool ReturnEmails { get; set; }
        [System.Runtime.Serialization.DataMember]
        public bool ReturnAlerts { get; set; }
        [System.Runtime.Serialization.DataMember]
        public bool ReturnRelationships { get; set; }
        [System.Runtime.Serialization.DataMember]
        public bool ReturnDefault { get; set; }
        [System.Runtime.Serialization.DataMember]
        public bool ReturnConfirmedEFTs { get; set; }
        /// <summary>
        /// Like every flag here, this is a bool that is false unless a caller sets it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public bool GetSoftDeleted { get; set; }
        [System.Runtime.Serialization.DataMember]
        public BusinessApplicationType BusinessApplicationType{ get; set; }
    }
}
