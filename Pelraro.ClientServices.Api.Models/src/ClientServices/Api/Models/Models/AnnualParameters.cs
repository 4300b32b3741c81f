/*
 * Carries the start and end of an annual return cycle as plain strings.
 */
namespace Pelraro.ClientServices.Api.Models.Models
{
    public class AnnualParameters
    {
        public string AnnualReturnCycleStartDate { get; set; }
        public string AnnualReturnCycleEndDate { get; set; }
    }
}
