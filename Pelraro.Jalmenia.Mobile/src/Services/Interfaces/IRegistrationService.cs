using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.Registration;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    /// <summary>
    /// Contract for creating an account: with a claim (claim, identity, credentials, terms), without
    /// one (an unverified account), and verifying an unverified account later with a claim.
    /// </summary>
    public interface IRegistrationService
    {
        Task<RegistrationVerifyClaimInfoResponse> VerifyClaimInfo(ExistingClaimRegistration registration);
        Task<RegistrationVerifyCredentialInfoResponse> VerifyCredentialInfo(RegistrationBase registration);

        /// <summary>
        /// The terms accepted: creates the account of a registration with a claim, or, with no
        /// registration, records the signed-in user's acceptance.
        /// </summary>
        Task<RegistrationVerifyTermsConditionsInfoResponse> VerifyTermsConditionsInfo(ExistingClaimRegistration registration);
        Task<RegistrationSubmitUnverifiedUserResponse> SubmitUnverifiedUser(NoClaimRegistration registration);
        Task<RegistrationVerifyUnverifiedUserResponse> VerifyUnverifiedUser(VerifyUnverifiedRegistration registration);
    }
}
