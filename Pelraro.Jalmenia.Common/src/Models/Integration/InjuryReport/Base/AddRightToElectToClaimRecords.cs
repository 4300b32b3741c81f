/*
 * Empty base contract for adding a right-to-elect form to claim records; KnownType attributes
 * register its request and response subtypes for polymorphic serialization.
 */
using System;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Requests;
using Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Responses;

namespace Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Base
{
    [Serializable]
    [DataContract]
    [KnownType(typeof(AddRightToElectToClaimRecordsRequest))]
    [KnownType(typeof(AddRightToElectToClaimRecordsResponse))]
    public class AddRightToElectToClaimRecords
    {
    }
}
