/*
 * Returns configuration values keyed by name alongside a sequence of maintenance messages, each
 * reduced to a title and message that default to empty strings.
 */
namespace Pelraro.ClientServices.Api.Models.ResponseModels
{
    public class GetSystemInformationResponse
    {
        public Dictionary<string, string> Configurations { get; set; }

        public IEnumerable<MaintenanceMessageResponse> MaintenanceMessages { get; set; }
    }

    public class MaintenanceMessageResponse
    {
        public string Title { get; set; } = string.Empty;
        public string Message { get; set; } = string.Empty;
    }
}
