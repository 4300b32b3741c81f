/*
 * Abstract base for responses that carry a failure: it derives from
 * GarvorioBaseSerializedException and keeps a separate wrapped copy of the exception it was built
 * from, plus a general response code.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.Common.Exceptions;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public abstract class BaseSerializedResponse : GarvorioBaseSerializedException
    {
        public abstract string GetFormattedResponse();

        /// <summary>
        /// Passes ex to the base and also wraps it in a new GarvorioBaseSerializedException for
        /// ResponseException; a null ex leaves ResponseException null.
        /// </summary>
        public BaseSerializedResponse(Exception ex) : base(ex)
        {
            this.ResponseException = (ex == null ? null : new GarvorioBaseSerializedException(ex));
        }

        [DataMember]
        public ResponseCodes BaseResponseCode { get; set; }

        /// <summary>
        /// The setter is private, so in the shown code only the constructor assigns it.
        /// </summary>
        [DataMember]
        public GarvorioBaseSerializedException ResponseException { get; private set; }
    }
}
