/*
 * Reports the outcome of inserting a 90-day warning audit record as one result code, which
 * GetFormattedResponse renders as a single line.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class Insert90DayWarningAuditResponse : BaseResponse
    {
        public Insert90DayWarningAuditResponse() : base() { }

        /// <summary>
        /// If it is never set, it holds the enum's zero value.
        /// </summary>
        [DataMember]
        public Insert90DayWarningAuditResponseCodes Insert90DayWarningAuditResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty + "Insert 90 day warning audit Response Code: " + this.Insert90DayWarningAuditResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
