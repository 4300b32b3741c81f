/*
 * Aggregates one client record: status flags, general data and lists of names, addresses, phones,
 * emails, alerts and relationships. GetClientResponse returns a list of these, and the Address and
 * Alert entries repeat the ClientId.
 */
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class Client
    {
        public string ClientId { get; set; }
        public bool FreezeStatus { get; set; }
        public bool NonConvertedClaimsExist { get; set; }
        public bool Full { get; set; }
        public bool Verified { get; set; }
        public bool EFTConfirmed { get; set; }
        public ClientGeneral ClientGeneral { get; set; }
        /// <summary>
        /// None of these lists is initialised, so a section nobody filled stays null and must be
        /// checked before iterating.
        /// </summary>
        public List<Name> Names { get; set; }
        public List<Address> Addresses { get; set; }
        public List<Phone> PhoneNumbers { get; set; }
        public List<Email> EmailAddresses { get; set; }
        public List<Alert> Alerts { get; set; }
        public List<Relationship> Relationships { get; set; }
    }
}
