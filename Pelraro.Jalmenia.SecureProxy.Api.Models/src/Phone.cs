using System.Collections.Generic;


namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Phone model
    /// </summary>
    public class Phone
    {
        /// <summary>
        /// PELRARO Client Id (Unique ID assigned by PELRARO to represent a worker)
        /// </summary>
        public string ClientId { get; set; }

        /// <summary>
        /// PELRARO Phone Id (Unique ID assigned by PELRARO to represent a phone number)
        /// </summary>
        public string PhoneId { get; set; }

        /// <summary>
        /// Phone type code
        /// </summary>
        public KeyValuePair<string, string> PhoneTypeCode { get; set; }

        /// <summary>
        /// Default phone Flag
        /// </summary>
        public bool DefaultFlag { get; set; }

        /// <summary>
        /// Country code
        /// </summary>
        public KeyValuePair<string, string> CountryCode { get; set; }

        /// <summary>
        /// Phone extension number
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// Full Phone Number
        /// </summary>
        public string FullPhoneString { get; set; }

        /// <summary>
        /// Gets or sets formatted phone number with extension
        /// </summary>
        public string FormattedPhoneNumberWithExtension { get; set; }

        /// <summary>
        /// Gets or sets display phone type
        /// </summary>
        public string DisplayPhoneType { get; set; }
    }
}
