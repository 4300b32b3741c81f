/*
 * Request contract submitting a batch of EcoEvent items for one user id, with a flag saying
 * whether processing should go on after an error.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Requests
{
    [System.Runtime.Serialization.DataContract]
    public class CreateEventRequest : CreateEvent
    {
        [System.Runtime.Serialization.DataMember]
        public bool bContinueProcessingIfErrorOccured { get; set; }
        [System.Runtime.Serialization.DataMember]
        public string sUserId { get; set; }
        /// <summary>
        /// Events is not initialised here, so it is null until a caller assigns the list.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public List<EcoEvent> Events { get; set; }
    }
}
