/*
 * Pairs a start and end DateTime; nothing here checks their order.
 */
namespace Pelraro.ClientServices.Api.Models.Models
{
    public class DateRange
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
    }
}
