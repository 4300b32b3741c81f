/*
 * Request pairing a user id with a session id, both as strings.
 */
namespace Pelraro.Jalmenia.Common.Models.Requests
{
	public class ClientIDServerCheckRequest
	{
		public string UserId { get; set; }
		public string SessionId { get; set; }
	}
}
