/*
 * Generic request carrying a list of T; the parameterless constructor sets a new GUID string as
 * the session id. The "{0}" in the contract name is replaced by T's contract name, e.g.
 * ReceiptServiceRequest.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Services.Common.Models.ServiceRequests
{
   
    [Serializable, DataContract(Name = "{0}ServiceRequest")]
    public class ServiceRequest<T> : BaseSerializedRequest 
    {
        public ServiceRequest() : base(Guid.NewGuid().ToString()) { }

        public ServiceRequest(string sessionId) : base(sessionId) { }

        /// <summary>
        /// Contains the request data.
        /// </summary>
        [DataMember]
        public List<T> Data { get; set; }
    }
}
