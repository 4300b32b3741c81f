/*
 * Client address record held in a profile: street lines, city, postal code, and coded province,
 * country and source system. It also carries display strings, the last update time, several flags
 * and an optional Canadian validation result.
 */
using System;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Profile
{
	public class Address
    {
        public string ClientId { get; set; }

        public string AddressId { get; set; }

        public string AddressLine1 { get; set; }

        public string AddressLine2 { get; set; }

        public string City { get; set; }

        /// <summary>
        /// Code fields are key/value pairs of strings; an unset pair is default(KeyValuePair),
        /// which has a null Key and a null Value but is not itself null.
        /// </summary>
        public KeyValuePair<string, string> ProvinceCode { get; set; }

        public string PostalCode { get; set; }

        public KeyValuePair<string, string> CountryCode { get; set; }

        public string FullAddress { get; set; }

        public string MailingAddress { get; set; }

        public DateTime LastUpdateDateTime { get; set; }

        public KeyValuePair<string, string> SourceSystemCode { get; set; }

        public bool IsReadOnly { get; set; }

        public bool DefaultAddress { get; set; }

        public bool StopCorrespondence { get; set; }

        public CanadianAddressValidation CanadianAddressValidation { get; set; }

        public bool Deleted { get; set; }
	}
}
