/*
 * Pairs a claim id with an employment type code, both strings.
 */
namespace Pelraro.Jalmenia.Common.Models.CompensationRate
{
    public class EmploymentType
    {
        public string EmploymentTypeCode { get; set; }
        public string ClaimId { get; set; }
    }
}
