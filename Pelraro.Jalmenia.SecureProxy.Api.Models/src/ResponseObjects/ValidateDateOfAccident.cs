/*
 * Accident date validation outcome.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class ValidateDateOfAccident : BaseResponse
    {
        public ValidateDateOfAccidentResponseCodes ValidateDateOfAccidentResponseCode { get; set; }

        public enum ValidateDateOfAccidentResponseCodes
        {
            /// <summary>
            /// Success is zero, so an unset code reads as Success; Default comes last at three.
            /// </summary>
            Success,
            InvalidRequest,
            InvalidDateOfAccident,
            Default
        }

    }
}
