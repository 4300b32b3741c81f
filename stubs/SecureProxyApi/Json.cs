// Stand-in for the secure proxy API (not part of the app): request and response bodies as JSON
// through Newtonsoft.Json with its default settings, as the app writes and reads them.
using System.Text;
using Newtonsoft.Json;

namespace SecureProxyApi;

public static class Json
{
    /// <summary>The request body as T; an empty body or "null" gives a new T. Malformed JSON throws
    /// JsonException, which the server answers with 400.</summary>
    public static async Task<T> ReadAsync<T>(HttpRequest request) where T : new()
    {
        using var reader = new StreamReader(request.Body, Encoding.UTF8);
        var body = await reader.ReadToEndAsync();
        var value = string.IsNullOrWhiteSpace(body) ? default : JsonConvert.DeserializeObject<T>(body);
        return value ?? new T();
    }

    public static IResult Ok(object value) => new JsonResult(value, StatusCodes.Status200OK);

    public static IResult Status(int statusCode, object value) => new JsonResult(value, statusCode);

    private sealed class JsonResult(object value, int statusCode) : IResult
    {
        public Task ExecuteAsync(HttpContext httpContext)
        {
            httpContext.Response.StatusCode = statusCode;
            httpContext.Response.ContentType = "application/json; charset=utf-8";
            return httpContext.Response.WriteAsync(JsonConvert.SerializeObject(value), Encoding.UTF8);
        }
    }
}
