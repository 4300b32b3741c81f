// Stand-in for the identity provider's client (Okta.Maui), not part of the app: sign-in, refresh
// and revocation as plain calls to the server stand-in's token routes ({Config.OktaDomain}/api/Token).
using System.Net;
using System.Text;
using System.Text.Json;

namespace Okta.Maui;

public class OidcClient
{
    private static readonly HttpClient SharedHttpClient = new();

    public OktaClientConfiguration Config { get; } = new OktaClientConfiguration();

    /// <summary>The client the calls go through; a shared one unless set.</summary>
    public HttpClient HttpClient { get; set; }

    /// <summary>The tokens of the last sign-in or refresh; cleared when one of them is revoked.</summary>
    public OktaStateManager StateManager { get; private set; }

    /// <summary>Sends the user name and password to the token route. Throws OktaSignInException
    /// (with the server's error_description) when the server refuses them.</summary>
    public async Task<OktaStateManager> SignInWithCredentialsAsync(string userName, string password, CancellationToken cancellationToken = default)
    {
        var body = new Dictionary<string, string> { ["username"] = userName, ["password"] = password };
        return StateManager = await RequestTokensAsync(body, cancellationToken);
    }

    /// <summary>Trades a refresh token for new tokens; the old ones stop working.</summary>
    public async Task<OktaStateManager> RefreshAsync(string refreshToken, CancellationToken cancellationToken = default)
    {
        var body = new Dictionary<string, string> { ["refresh_token"] = refreshToken };
        return StateManager = await RequestTokensAsync(body, cancellationToken);
    }

    /// <summary>Revokes an access or refresh token; true when it was a live token.</summary>
    public async Task<bool> RevokeAsync(string token, CancellationToken cancellationToken = default)
    {
        using var response = await PostAsync("api/Token/Revoke", new Dictionary<string, string> { ["token"] = token }, cancellationToken);
        response.EnsureSuccessStatusCode();
        if (StateManager != null && (StateManager.AccessToken == token || StateManager.RefreshToken == token))
        {
            StateManager = null;
        }
        using var json = JsonDocument.Parse(await response.Content.ReadAsStringAsync(cancellationToken));
        return json.RootElement.TryGetProperty("revoked", out var revoked) && revoked.ValueKind == JsonValueKind.True;
    }

    private async Task<OktaStateManager> RequestTokensAsync(Dictionary<string, string> body, CancellationToken cancellationToken)
    {
        using var response = await PostAsync("api/Token", body, cancellationToken);
        var text = await response.Content.ReadAsStringAsync(cancellationToken);
        if (response.StatusCode is HttpStatusCode.Unauthorized or HttpStatusCode.BadRequest)
        {
            string error = null, description = null;
            try
            {
                using var json = JsonDocument.Parse(text);
                error = Read(json.RootElement, "error");
                description = Read(json.RootElement, "error_description");
            }
            catch (JsonException)
            {
            }
            throw new OktaSignInException(response.StatusCode, error, description ?? response.ReasonPhrase);
        }
        response.EnsureSuccessStatusCode();
        using var tokens = JsonDocument.Parse(text);
        var root = tokens.RootElement;
        var expiresIn = root.TryGetProperty("expires_in", out var e) && e.TryGetInt32(out var seconds) ? seconds : 0;
        return new OktaStateManager
        {
            AccessToken = Read(root, "access_token"),
            RefreshToken = Read(root, "refresh_token"),
            TokenType = Read(root, "token_type") ?? "Bearer",
            ExpiresIn = expiresIn,
            Expires = DateTimeOffset.UtcNow.AddSeconds(expiresIn)
        };
    }

    private Task<HttpResponseMessage> PostAsync(string route, Dictionary<string, string> body, CancellationToken cancellationToken)
    {
        if (string.IsNullOrWhiteSpace(Config.OktaDomain))
        {
            throw new InvalidOperationException("OidcClient.Config.OktaDomain (the token server's base address) is not set.");
        }
        var content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
        return (HttpClient ?? SharedHttpClient).PostAsync(Config.OktaDomain.TrimEnd('/') + "/" + route, content, cancellationToken);
    }

    private static string Read(JsonElement element, string name) =>
        element.ValueKind == JsonValueKind.Object && element.TryGetProperty(name, out var value) && value.ValueKind == JsonValueKind.String
            ? value.GetString()
            : null;
}

/// <summary>The tokens a sign-in or refresh handed back.</summary>
public class OktaStateManager
{
    public string AccessToken { get; init; }

    public string RefreshToken { get; init; }

    public string TokenType { get; init; }

    /// <summary>Lifetime of the access token in seconds, as the server gave it.</summary>
    public int ExpiresIn { get; init; }

    /// <summary>When the access token expires (UTC), counted from when it was received.</summary>
    public DateTimeOffset Expires { get; init; }

    public bool IsAuthenticated => !string.IsNullOrEmpty(AccessToken) && Expires > DateTimeOffset.UtcNow;
}

/// <summary>The token server refused the call (400/401): wrong credentials, a locked account, an
/// unknown refresh token. Message is the server's error_description.</summary>
public class OktaSignInException : Exception
{
    public OktaSignInException(HttpStatusCode statusCode, string error, string errorDescription)
        : base(errorDescription ?? error ?? "The sign-in was refused.")
    {
        StatusCode = statusCode;
        Error = error;
        ErrorDescription = errorDescription;
    }

    public HttpStatusCode StatusCode { get; }

    /// <summary>The server's error code, e.g. "invalid_grant".</summary>
    public string Error { get; }

    public string ErrorDescription { get; }
}
