/*
 * One email address of a client, with a type Code, a DefaultFlag, a last-update time and a Deleted
 * flag.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class Email
    {
        public string ClientId { get; set; }
        public string EmailId { get; set; }
        public Code EmailType { get; set; }
        public bool DefaultFlag { get; set; }
        public string EmailAddress { get; set; }
        public DateTime LastUpdateDateTime { get; set; }
        public bool Deleted { get; set; }
    }
}
