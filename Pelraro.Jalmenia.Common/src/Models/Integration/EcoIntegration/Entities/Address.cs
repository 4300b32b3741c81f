namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    /// <summary>
    /// Plain entity with no serialization attributes. The rules in the comments below are the ones
    /// the back-office system enforces.
    /// </summary>
    public class Address
    {
        //Required: a valid CLIENT_ID on the system
        //Assigned by the system for new clients
        public string ClientId { get; set; }

        //Zero for new addresses
        //Required for existing address rows, must be a valid internal ADDRESS_ID
        public string AddressId { get; set; }

        //Required
        public string AddressLine1 { get; set; }
        /// <summary>
        /// Optional second line.
        /// </summary>
        public string AddressLine2 { get; set; }

        //Republic of South Africa only
        public string AddressLine3 { get; set; }
        //Required
        public string City { get; set; }

        //Always CATS uppercase
        public string AddressLine1Uppercase { get; set; }
        /// <summary>
        /// The uppercase fields mirror the lines above them and have to be updated when those lines
        /// change.
        /// </summary>
        public string AddressLine2Uppercase { get; set; }
        public string AddressLine3Uppercase { get; set; }
        public string CityUppercase { get; set; }

        //Required:
        //Republic of South Africa when Country = RSA
        //USA when Country = USA
        //Two letter abbreviation when Country = Canada
        //Free text when Country = all other countries
        public Code Province { get; set; }

        //Required when Country = CAN; ignored and assigned USA when Country = USA

        public string PostalCode { get; set; }
        //Required
        public Code Country { get; set; }
        //Concatenates the address lines, city, province and country
        public string FullAddress { get; set; }
        //Required: CDEncDateTime.sDateTime
        public System.DateTime LastUpdateDateTime { get; set; }
        //Required: e.g., CDEncDateTime.sSysProgram
        public string LastModifiedOrgEntity { get; set; }
        //Required: True or False
        public bool StopCorrespondence { get; set; }
        //Required
        public Code StopCorrespondenceReasonCode { get; set; }
        //Required
        public Code SourceSystem { get; set; }
        //Always allow user to specify starting date;
        //Valid start date is YYYYMMDD, or 00000000 to indicate
        //start of time.

        public System.DateTime EffectiveStartDate { get; set; }
        /// <summary>
        /// Paired with the effective start date to give the span of time in which the address is in
        /// force.
        /// </summary>
        public System.DateTime EffectiveEndDate { get; set; }
        //Required
        public System.Collections.Generic.List<Code> AddressUsageTypes { get; set; }
        //Optional One default address per  ClientId ( and Possibly also ClaimNumber ).

        public bool DefaultAddress { get; set; }
        /// <summary>
        /// Marks the row as removed rather than dropping it.
        /// </summary>
        public bool Deleted { get; set; }
        /// <summary>
        /// Filled when the address is checked against Canadian address rules; holds the old and
        /// corrected values.
        /// </summary>
        public CanadianAddressValidation CanadianAddressValidation { get; set; }
        /// <summary>
        /// Holds the address laid out as up to four lines.
        /// </summary>
        public CanadaPostFormattedAddress CanadaPostFormattedAddress { get; set; }
    }
}
