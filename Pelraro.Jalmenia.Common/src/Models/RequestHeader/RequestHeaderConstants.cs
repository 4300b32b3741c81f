/*
 * Header name and namespace are const, so callers embed the values and must be recompiled after a
 * change.
 */
namespace Pelraro.Jalmenia.Common.Models.RequestHeader
{
	public class RequestHeaderConstants
	{
		public const string HeaderName = "HeaderInfo";
		public const string HeaderNameSpace = "http://WorkerMobileApp.org";
	}
}
