/*
 * Bank details kept as strings, so leading zeros in the numbers are preserved.
 */
namespace Pelraro.Jalmenia.Common.Models.DirectDeposit
{
    public class DirectDepositInformation
    {
        public string TransitNumber { get; set; }
        public string InstitutionNumber { get; set; }
        public string AccountNumber { get; set; }
    }
}
