/*
 * Carries communication support entries and a result code. Unlike most responses here it derives
 * from BaseSerializedResponse, so it must be built with an exception, or null, that becomes its
 * ResponseException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class CommunicationSupportResponse : BaseSerializedResponse
    {
        /// <summary>
        /// There is no parameterless constructor, so callers pass null when there is no failure to
        /// record.
        /// </summary>
        public CommunicationSupportResponse(Exception ex) : base(ex) { }

        /// <summary>
        /// Null unless the producer assigns a sequence, and the formatted output never includes it.
        /// </summary>
        [DataMember]
        public IEnumerable<CommunicationSupportView> CommunicationSupports { get; set; } = null;

        [DataMember]
        public CommunicationSupportResponseCodes CommunicationSupportResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty
                + "Communication Support Response Code: "
                + this.CommunicationSupportResponseCode.ToString()
                + System.Environment.NewLine;
        }
    }
}
