/*
 * Six expense categories numbered zero to five, Taxi first and Other last.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    public enum ExpenseTypes
    {
        Taxi = 0,
        Parking = 1,
        Academic = 2,
        Prescriptions = 3,
        OtherMedical = 4,
        Other = 5
    }
}
