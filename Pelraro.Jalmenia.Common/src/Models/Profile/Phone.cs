/*
 * Phone record for a client: a coded type and country, an extension, a full display string and a
 * default flag.
 */
using System;
using System.Collections.Generic;

namespace Pelraro.Jalmenia.Common.Models.Profile
{
	public class Phone
    {
        public string ClientId { get; set; }

        public string PhoneId { get; set; }

        public KeyValuePair<string, string> PhoneTypeCode { get; set; }

        public bool DefaultFlag { get; set; }

        public KeyValuePair<string, string> CountryCode { get; set; }

        public string Extension { get; set; }

        public string FullPhoneString { get; set; }

        /// <summary>
        /// Nullable, so null means no update time was given, unlike the non-nullable
        /// Address.LastUpdateDateTime.
        /// </summary>
        public DateTime? LastUpdatedDateTime { get; set; }
	}
}
