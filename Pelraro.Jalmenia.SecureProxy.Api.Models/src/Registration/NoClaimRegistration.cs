/*
 * Registration data for someone without a claim, adding name, gender and a postal address to the
 * base fields, all as plain strings that may be null.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.Registration
{
    public class NoClaimRegistration : RegistrationBase
    {
        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Gender { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string City { get; set; }

        public string Province { get; set; }

        public string Country { get; set; }

        public string PostalCode { get; set; }
    }
}
