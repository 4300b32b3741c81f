using System;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Services.Common.Models.ServiceRequests
{    
    /// <summary>
    /// Base for request contracts; carries the session id.
    /// </summary>
    [Serializable, DataContract]
    public abstract class BaseSerializedRequest
    {
        protected BaseSerializedRequest() { }

        protected BaseSerializedRequest(string sessionId)
        {
            SessionId = sessionId;
        }

        /// <summary>
        /// Marked DataMember, so the DataContract serializer carries it with the request.
        /// </summary>
        [DataMember]
        public string SessionId { get; set; }
    }
}
