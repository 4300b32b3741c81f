using System.Runtime.Serialization;


namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the Update Username service.
	///</summary>
	public class UpdateUsernameRequest
    {
        public string OldUsername { get; set; }
        
        public string NewUsername { get; set; }
        
        /// <summary>
        /// The password goes with the change and is carried as a plain string.
        /// </summary>
        public string Password { get; set; }
    }
}
