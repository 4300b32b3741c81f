namespace Pelraro.Jalmenia.Common.Models.Requests
{
	///<summary>
	/// DataContract of the data sent to the System Event service.
	///</summary>
	public class SystemEventRequest
	{
		public string ClaimNumber { get; set; }
		/// <summary>
		/// The code and its text are separate fields, both free strings.
		/// </summary>
		public string EventTypeCd { get; set; }
		public string EventTypeTxt { get; set; }
		
	}
}
