using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the Provider service.
	///</summary>
	public class GetProviderRequest
    {
        /// <summary>
        /// Provider type (WithHolding, Medical)
        /// </summary>
        public string ProviderType { get; set; }
    }
}
