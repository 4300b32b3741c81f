// Stand-in for the secure proxy API (not part of the app): routes of a group that needs a signed-in
// user read "Authorization: Bearer <access_token>"; an unknown, expired or revoked token gets 401.
using SecureProxyApi.Data;

namespace SecureProxyApi.Auth;

public static class Authentication
{
    private const string UserKey = "SecureProxyApi.User";
    private const string TokenKey = "SecureProxyApi.AccessToken";

    public static RouteGroupBuilder RequireSignedInUser(this RouteGroupBuilder group)
    {
        group.AddEndpointFilter(async (context, next) =>
        {
            var http = context.HttpContext;
            var token = BearerToken(http.Request);
            var user = http.RequestServices.GetRequiredService<TokenService>().FindUser(token);
            if (user == null)
            {
                http.Response.Headers.WWWAuthenticate = "Bearer error=\"invalid_token\"";
                return Json.Status(StatusCodes.Status401Unauthorized, new TokenError("invalid_token",
                    token == null ? "No access token was sent." : "The access token is unknown, expired or revoked."));
            }
            http.Items[UserKey] = user;
            http.Items[TokenKey] = token;
            return await next(context);
        });
        return group;
    }

    /// <summary>The signed-in user of a request that passed RequireSignedInUser.</summary>
    public static UserRecord SignedInUser(this HttpContext http) => (UserRecord)http.Items[UserKey];

    /// <summary>The access token of a request that passed RequireSignedInUser.</summary>
    public static string AccessToken(this HttpContext http) => (string)http.Items[TokenKey];

    /// <summary>The user whose access token the request carries, if any; null otherwise.</summary>
    public static UserRecord SignedInUserIfAny(this HttpContext http) =>
        http.RequestServices.GetRequiredService<TokenService>().FindUser(BearerToken(http.Request));

    private static string BearerToken(HttpRequest request)
    {
        var header = request.Headers.Authorization.ToString();
        const string scheme = "Bearer ";
        if (!header.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
        {
            return null;
        }
        var token = header.Substring(scheme.Length).Trim();
        return token.Length == 0 ? null : token;
    }
}
