/*
 * Bank account details held as three strings: transit, institution and account numbers. Because
 * they are strings, leading zeros are kept.
 */
namespace Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Entities
{
    public class DirectDepositInformation
    {
        public string TransitNumber { get; set; }
        public string InstitutionNumber { get; set; }
        public string AccountNumber { get; set; }
    }
}
