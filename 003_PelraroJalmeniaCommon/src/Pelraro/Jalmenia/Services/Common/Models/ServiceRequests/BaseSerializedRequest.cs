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
        /// Not marked DataMember, so the DataContract serializer leaves it out of the request.
        /// </summary>
        public string SessionId { get; set; }
    }
}
