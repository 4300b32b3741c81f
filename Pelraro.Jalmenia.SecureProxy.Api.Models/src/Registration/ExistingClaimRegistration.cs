/*
 * Registration data for an existing claim, adding a claim number and accident date to the base
 * fields.
 */
using System;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.Registration
{
    public class ExistingClaimRegistration : RegistrationBase
    {
        public string ClaimNumber { get; set; }

        public DateTime AccidentDate { get; set; }
    }
}
