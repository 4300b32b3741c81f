using System.Runtime.Serialization;

namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the Update Password service.
	///</summary>
	public class UpdatePasswordRequest
    {
        public string OldPassword { get; set; }
        
        /// <summary>
        /// Both passwords are carried as plain strings with no checks here.
        /// </summary>
        public string NewPassword { get; set; }
    }
}
