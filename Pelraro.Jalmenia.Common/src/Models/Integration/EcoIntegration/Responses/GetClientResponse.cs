/*
 * Response contract returning a list of Client records; unlike most responses here it has no
 * Success flag, and the list is null until assigned.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Responses
{
    [System.Runtime.Serialization.DataContract]
    public class GetClientResponse : GetClient
    {
        [System.Runtime.Serialization.DataMember]
        public List<Client> Clients { get; set; }
    }
}
