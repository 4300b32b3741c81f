namespace Pelraro.Jalmenia.Common.Models.Profile
{
	/// <summary>
	/// The base profile: who the client is. ProfileOutput adds display and contact data.
	/// </summary>
	public class Profile
	{
		public string ClientId { get; set; }
		public string FirstName { get; set; }
		public string LastName { get; set; }
	}
}
