using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the Login service.
	///</summary>
	public class LoginRequest
    {
        public string Username { get; set; }
        
        /// <summary>
        /// Held as plain text in memory and in any serialized copy.
        /// </summary>
        public string Password { get; set; }
    }
}
