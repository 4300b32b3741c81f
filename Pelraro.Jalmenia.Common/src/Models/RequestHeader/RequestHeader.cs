/*
 * Stored record of one incoming request: its own id, the device and session ids, a creation stamp,
 * the method name and the user input.
 */
using System;
namespace Pelraro.Jalmenia.Common.Models.RequestHeader
{
	public class RequestHeader
	{
		public Guid RequestHeaderId { get; set; }
		public Guid DeviceInstanceId { get; set; }
		public Guid SessionId { get; set; }
		public DateTime CreateTimestamp { get; set; }
		public string CreateId { get; set; }
		public string RequestedMethod { get; set; }
		public string UserInput { get; set; }
	}
}
