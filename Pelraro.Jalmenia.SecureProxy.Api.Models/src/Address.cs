using System;

using System.Collections.Generic;


namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Address model
    /// </summary>
    public class Address
    {
        /// <summary>
        /// PELRARO Client Id (Unique ID assigned by PELRARO to represent a client)
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// PELRARO Address Id (Unique ID assigned by PELRARO to represent a unique address)
        /// </summary>
        public string AddressId { get; set; }

        /// <summary>
        /// Address lines
        /// </summary>
        public string AddressLine1 { get; set; }

        /// <summary>
        /// Second address line; may be empty when the whole street address fits on line one.
        /// </summary>
        public string AddressLine2 { get; set; }

        /// <summary>
        /// City name
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Province code
        /// </summary>
        public KeyValuePair<string, string> ProvinceCode { get; set; }

        /// <summary>
        /// postal code
        /// </summary>
        public string PostalCode { get; set; }

        /// <summary>
        /// Country code
        /// </summary>
        public KeyValuePair<string, string> CountryCode { get; set; }

        /// <summary>
        /// Full Address String
        /// </summary>
        public string FullAddress { get; set; }

        /// <summary>
        /// Formatted address string for address in mailing format
        /// </summary>
        public string MailingAddress { get; set; }

        /// <summary>
        /// Gets or sets last update date time.
        /// </summary>
        public DateTime LastUpdateDateTime { get; set; }

        /// <summary>
        /// Default address
        /// </summary>
        public bool DefaultAddress { get; set; }

        /// <summary>
        /// Status of whether the address is editable.
        /// A workers address can only be edited if: 
        /// 1) Address that has been validated by Canadian Address Validation and is in Canada 
        /// 2) Duplicate or Error is not returned from the validation
        /// </summary>
        public bool IsReadOnly { get; set; }
        /// <summary>
        /// Ckecks if the address validation was a success.
        /// </summary>
        public CanadianAddressValidation CanadianAddressValidation { get; set; }
    }

}
