/*
 * Posts the account registration steps to the secure proxy API. Most steps go through the system
 * service's unauthenticated client, which carries no bearer token. VerifyUnverifiedUser, and the
 * terms check when it has no registration, use the base class's default client instead. Responses
 * are returned whole, so callers can switch on their codes.
 */
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.Registration;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    public class RegistrationService : ApiService, IRegistrationService
    {
        public RegistrationService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public Task<RegistrationVerifyClaimInfoResponse> VerifyClaimInfo(ExistingClaimRegistration registration)
        {
            // The claim details of an existing claim go over the client without an Authorization
            // header.
            return PostAsync<RegistrationVerifyClaimInfoResponse>(SystemService.UnauthHttpClient, "api/Registration/VerifyClaimInfo", registration);
        }

        public Task<RegistrationVerifyCredentialInfoResponse> VerifyCredentialInfo(RegistrationBase registration)
        {
            return PostAsync<RegistrationVerifyCredentialInfoResponse>(SystemService.UnauthHttpClient, "api/Registration/VerifyCredentialInfo", registration);
        }

        public Task<RegistrationVerifyTermsConditionsInfoResponse> VerifyTermsConditionsInfo(ExistingClaimRegistration registration)
        {
            // With no registration, a fresh RegistrationBase that carries only the agreement flag
            // goes over the default client. With a registration, the whole object goes over the
            // unauthenticated client.
            return registration == null
                ? PostAsync<RegistrationVerifyTermsConditionsInfoResponse>("api/Registration/VerifyTermsConditionsInfo", new RegistrationBase { HasAgreedTc = true })
                : PostAsync<RegistrationVerifyTermsConditionsInfoResponse>(SystemService.UnauthHttpClient, "api/Registration/VerifyTermsConditionsInfo", registration);
        }

        public Task<RegistrationSubmitUnverifiedUserResponse> SubmitUnverifiedUser(NoClaimRegistration registration)
        {
            // The details of a user with no claim are submitted without a token, and the response
            // is returned unread.
            return PostAsync<RegistrationSubmitUnverifiedUserResponse>(SystemService.UnauthHttpClient, "api/Registration/SubmitUnverifiedUser", registration);
        }

        public Task<RegistrationVerifyUnverifiedUserResponse> VerifyUnverifiedUser(VerifyUnverifiedRegistration registration)
        {
            // Unlike the other verification steps, this one uses the default client.
            return PostAsync<RegistrationVerifyUnverifiedUserResponse>("api/Registration/VerifyUnverifiedUser", registration);
        }
    }
}
