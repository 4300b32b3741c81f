/*
 * One phone number of a client, held whole in FullPhoneString with a separate extension. It also
 * has a type and country Code, a DefaultFlag, update details and a Deleted flag.
 */
using System;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class Phone
    {
        public string ClientId { get; set; }
        public string PhoneId { get; set; }
        public Code PhoneType { get; set; }
        public bool DefaultFlag { get; set; }
        public Code Country { get; set; }
        public string Extension { get; set; }
        public string FullPhoneString { get; set; }
        public DateTime LastUpdateDateTime { get; set; }
        public string LastModifiedOrgEntity { get; set; }
        public bool Deleted { get; set; }
    }
}
