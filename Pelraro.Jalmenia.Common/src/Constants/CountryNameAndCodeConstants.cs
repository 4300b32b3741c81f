/*
 * Country display names and codes. Canada's code has three letters and the US code two; Other has
 * no matching name.
 */
namespace Pelraro.Jalmenia.Common.Constants
{
    public class CountryNameAndCodeConstants
    {
        public const string CanadaText = "Canada";
        public const string CanadaCode = "CAN";
        public const string UsaText = "United States";
        public const string UsaCode = "US";
        public const string OtherCountryCode = "Other";
    }
}
