/*
 * Terms acceptance outcome plus a user name string.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class RegistrationVerifyTermsConditionsInfoResponse : BaseResponse
    {
        public RegistrationVerifyTermsConditionsInfoResponseCode VerifyTermsConditionsInfoResponseCode { get; set; }

        public string UserName { get; set; }

        public enum RegistrationVerifyTermsConditionsInfoResponseCode
        {
            /// <summary>
            /// NoError is zero and the default; TermsConditionsNotAccepted is two, and the trailing
            /// comma after it is legal C#.
            /// </summary>
            NoError,
            UnkonwnError,
            TermsConditionsNotAccepted,
        }
    }
}
