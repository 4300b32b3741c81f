using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the Insert90DayPaymentWarning service.
	///</summary>
    public class Insert90DayPaymentWarningRequest
    {
        /// <summary>
        /// A bool, so it defaults to false when not set.
        /// </summary>
        public bool Decision { get; set; }

    }
}
