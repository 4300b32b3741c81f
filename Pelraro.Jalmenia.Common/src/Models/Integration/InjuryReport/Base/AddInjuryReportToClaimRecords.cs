/*
 * Empty base contract for attaching an injury report to claim records; KnownType attributes let
 * DataContractSerializer resolve the request and response subtypes.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Requests;
using Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Base
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(AddInjuryReportToClaimRecordsRequest))]
    [KnownType(typeof(AddInjuryReportToClaimRecordsResponse))]
    public class AddInjuryReportToClaimRecords
    {
    }
}
