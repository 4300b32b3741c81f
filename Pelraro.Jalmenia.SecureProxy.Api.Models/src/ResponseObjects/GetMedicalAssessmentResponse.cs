using System;
using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    #region GetMedicalAssessmentResponse.cs

    /// <summary>
    /// Only members marked DataMember are serialized by the data contract serializer.
    /// </summary>
    [Serializable]
    [DataContract]
    public class GetMedicalAssessmentResponse : BaseResponse
    {

        /// <summary>
        /// Not marked DataMember itself; only the property of this type is serialized.
        /// </summary>
        public enum MedicalAssessmentResponseCodes
        {
            /// <summary>
            /// Success response.
            /// </summary>
            Ok,

            /// <summary>
            /// Generic request error. Client should reattempt.
            /// </summary>
            Error,

            /// <summary>
            /// Unverified Client is not allowed to use this service
            /// </summary>
            UnverifiedClientId
        }

        [DataMember]
        public MedicalAssessment MedicalAssessment { get; set; }

        /// <summary>
        /// Without this attribute the response code would be dropped under data contract
        /// serialization.
        /// </summary>
        [DataMember]
        /// <summary>
        /// Gets or sets medical assessment message response code.
        /// </summary>
        public MedicalAssessmentResponseCodes MedicalAssessmentResponseCode { get; set; }

        #endregion
    }
}
