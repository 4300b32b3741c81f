using System.Linq;

namespace Pelraro.Jalmenia.Common.Models.Notification
{
    /// <summary>
    /// Notification source system code
    /// </summary>
    public enum SourceSystemCode
    {
        /// <summary>
        /// No notification 
        /// </summary>
        None = 0,

        /// <summary>
        /// notification from JALMENIA
        /// </summary>
        JALMENIA = 1,

        /// <summary>
        /// notification system from Eco
        /// </summary>
        ECO = 2,

        /// <summary>
        /// notification from batch
        /// </summary>
        BATCH = 3
    }
}
