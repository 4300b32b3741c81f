/*
 * Fields shared by both registration forms: birth date, two acceptance flags, phone, and paired
 * email and password entries with their confirmations.
 */
using System;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.Registration
{
    public class RegistrationBase
    {
        public DateTime BirthDate { get; set; }

        public bool IsWorkerIdentityAccepted { get; set; }

        public string Email { get; set; }

        public string EmailConfirm { get; set; }

        public string PhoneNumber { get; set; }

        public string Password { get; set; }

        public string PasswordConfirm { get; set; }

        public bool HasAgreedTc { get; set; }
    }
}
