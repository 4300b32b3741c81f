/*
 * Empty base contract for the injury report integration call; KnownType attributes let
 * DataContractSerializer map the declared base type to its request and response.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Requests;
using Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Base
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(IntegrateInjuryReportToEcoRequest))]
    [KnownType(typeof(IntegrateInjuryReportToEcoResponse))]
    public class IntegrateInjuryReportToEco
    {
    }
}
