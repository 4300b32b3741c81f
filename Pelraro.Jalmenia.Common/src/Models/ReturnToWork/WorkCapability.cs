/*
 * One capability entry: an action, a code, a status and a sort position.
 */
namespace Pelraro.Jalmenia.Common.Models.ReturnToWork
{
    public class WorkCapability
    {
        public string ActionName { get; set; }

        public string CapabilityCode { get; set; }

        public string CapabilityStatus { get; set; }

        /// <summary>
        /// Ordering key only; nothing here sorts by it.
        /// </summary>
        public int SortOrder { get; set; }
    }
}
