using Pelraro.Jalmenia.Services.Common.GenericExceptions;
using System;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Services.Common.Models.ServiceResponses
{   
    [Serializable, DataContract]
    public abstract class BaseSerializedResponse
    {
        /// <summary>
        /// A null exception leaves ResponseException null, which callers can read as "no error".
        /// </summary>
        protected BaseSerializedResponse(Exception ex)
        {
            // The exception is copied into a serializable shape so its details can cross the
            // service boundary.
            ResponseException = ex == null ? null : new BaseSerializedException(ex);
        }


        /// <summary>
        /// Represents the exception, if any, that was encountered when trying to process the request
        /// </summary>
        [DataMember]
        public BaseSerializedException ResponseException { get; private set; }
    }
}
