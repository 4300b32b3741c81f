/*
 * Turns an exception, or explicit parts, into source, message and stack trace strings for a
 * response.
 */
namespace Pelraro.ClientServices.Api.Models.ResponseModels
{
    public class ErrorResponse
    {
        public string Source { get; set; } = string.Empty;
        public string Message { get; set; } = string.Empty;
        public string StackTrace { get; set; } = string.Empty;

        public ErrorResponse(string source, string message, string stackTrace)
        {
            Source = source;
            Message = message;
            StackTrace = stackTrace;
        }

        public ErrorResponse(Exception ex)
        {
            // When ex is null, all three fields keep their empty-string defaults.
            if (ex is not null)
            {
                Source = ex.Source;
                StackTrace = ex.StackTrace;
                Message = ex.Message;

                // Only the first inner exception's message is appended, after a line reading
                // InnerException; deeper inner exceptions are left out.
                if (ex.InnerException is not null && string.IsNullOrEmpty(ex.InnerException?.Message) == false)
                {
                    Message += Environment.NewLine + "InnerException" + Environment.NewLine +
                               ex.InnerException.Message;
                }
            }
        }
    }
}
