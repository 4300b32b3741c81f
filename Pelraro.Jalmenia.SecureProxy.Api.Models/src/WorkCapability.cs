/*
 * Describes one work capability by action name, code, status and an integer sort order.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    public class WorkCapability
    {
        public string ActionName { get; set; }

        public string CapabilityCode { get; set; }

        public string CapabilityStatus { get; set; }

        public int SortOrder { get; set; }
    }
}
