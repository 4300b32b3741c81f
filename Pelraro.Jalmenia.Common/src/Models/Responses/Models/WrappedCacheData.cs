using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;

namespace Pelraro.Jalmenia.Common.Models.Responses.Models
{
	/// <summary>
	/// A POCO used as a state manager when the app's reopened from a sleep state. 
	/// This is neccessary because there's no way to get the response status from 
	/// a request without saving it on the frontend.
	/// 
	/// e.g. How to tell app was terminated while a service was still running and has returned
	///	OK instead of an exception. Client would think it had succeeded and show a success screen.
	/// </summary>
	public class WrappedCacheData<T> where T : BaseResponse
	{
		/// <summary>
		/// These are public fields, not properties, and carry no DataMember marks, so any
		/// serializer that reads only properties skips them.
		/// </summary>
		public string Status;
		/// <summary>
		/// Held apart from Status so a cached reply's outcome can be read on resume without
		/// trusting the HTTP result.
		/// </summary>
		public T Data;

		public WrappedCacheData()
		{
		}
	}
}
