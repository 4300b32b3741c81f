namespace Pelraro.Jalmenia.Common.Models.Providers
{
    /// <summary>
    /// One provider (clinic) as the provider search lists it.
    /// </summary>
    public class Providers
    {
        public string ClinicName { get; set; }
        public string ClinicType { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        public string PhoneNumber { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
