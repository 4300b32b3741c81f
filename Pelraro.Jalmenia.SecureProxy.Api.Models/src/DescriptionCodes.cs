/*
 * Description codes with explicit numbers; Default is zero, so an unset field reads as Default.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    public enum DescriptionCodes
    {
        Taxi = 10,
        Parking = 114,
        Books = 80,
        TutorialServices = 81,
        Supplies = 82,
        Fees = 83,
        Other = 105,
        Default = 0
    }
}
