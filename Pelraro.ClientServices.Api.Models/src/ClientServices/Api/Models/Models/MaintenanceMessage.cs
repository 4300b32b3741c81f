/*
 * Holds a maintenance notice's title and message with start and end times, either of which may be
 * null.
 */
namespace Pelraro.ClientServices.Api.Models.Models
{
    public class MaintenanceMessage
    {
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string Message { get; set; }
        public string Title { get; set; }
    }
}
