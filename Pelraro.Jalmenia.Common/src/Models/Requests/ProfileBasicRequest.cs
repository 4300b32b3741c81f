using System.Runtime.Serialization;


namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the Profile service.
	///</summary>
    public class ProfileBasicRequest
	{
        /// <summary>
        /// Both ids are strings, and either may be null when not used.
        /// </summary>
        public string PhoneId { get; set; }

		public string AddressId { get; set; }
    }
}
