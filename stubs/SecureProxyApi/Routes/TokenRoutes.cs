// Stand-in for the secure proxy API (not part of the app): the token routes the sign-in stand-in
// (stubs/Okta.Maui) calls in place of the identity provider.
using Newtonsoft.Json;
using Pelraro.Jalmenia.Common.Models.Requests;
using SecureProxyApi.Auth;

namespace SecureProxyApi.Routes;

/// <summary>003 LoginRequest (Username/Password), or a refresh_token to trade for new tokens.</summary>
public class TokenRequest : LoginRequest
{
    [JsonProperty("refresh_token")] public string RefreshToken { get; set; }
}

public class RevokeRequest
{
    [JsonProperty("token")] public string Token { get; set; }
}

public static class TokenRoutes
{
    public static void MapTokenRoutes(this IEndpointRouteBuilder app)
    {
        var token = app.MapGroup("api/Token");

        // Sign in with user name and password, or refresh with a refresh token.
        token.MapPost("", async (HttpContext http, TokenService tokens) =>
        {
            http.Response.Headers.CacheControl = "no-store";
            var request = await Json.ReadAsync<TokenRequest>(http.Request);
            if (!string.IsNullOrEmpty(request.RefreshToken))
            {
                var refreshed = tokens.Refresh(request.RefreshToken);
                return refreshed != null
                    ? Json.Ok(refreshed)
                    : Json.Status(StatusCodes.Status401Unauthorized,
                        new TokenError("invalid_grant", "The refresh token is unknown or revoked."));
            }
            if (string.IsNullOrWhiteSpace(request.Username) || string.IsNullOrEmpty(request.Password))
            {
                return Json.Status(StatusCodes.Status400BadRequest,
                    new TokenError("invalid_request", "A username and a password, or a refresh_token, are needed."));
            }
            var issued = tokens.SignIn(request.Username, request.Password, out var error);
            return issued != null ? Json.Ok(issued) : Json.Status(StatusCodes.Status401Unauthorized, error);
        });

        // Revokes an access or refresh token; 200 either way (as OAuth's revocation does).
        token.MapPost("Revoke", async (HttpContext http, TokenService tokens) =>
        {
            var request = await Json.ReadAsync<RevokeRequest>(http.Request);
            return Json.Ok(new { revoked = tokens.Revoke(request.Token) });
        });
    }
}
