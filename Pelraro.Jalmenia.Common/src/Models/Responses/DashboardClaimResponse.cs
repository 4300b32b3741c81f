/*
 * Carries the claims shown on a dashboard as ClaimInfo items plus a dashboard result code, and
 * GetFormattedResponse logs only that code.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Claim;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class DashboardClaimResponse : BaseResponse
    {
        public DashboardClaimResponse() : base() { }

        /// <summary>
        /// Uses the same DashboardResponseCodes type as DashboardResponse, so both report results
        /// from one code set.
        /// </summary>
        [DataMember]
        public DashboardResponseCodes DashboardResponseCode { get; set; }

        /// <summary>
        /// Null unless the producer assigns a list.
        /// </summary>
        [DataMember]
        public List<ClaimInfo> DashboardClaims { get; set; } = null;

        public override string GetFormattedResponse()
        {
            return string.Empty + "Dashboard Claim Response Code: " + this.DashboardResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
