// Stand-in for the secure proxy API (not part of the app): issues, refreshes and revokes tokens,
// counts failed sign-ins and locks an account after too many in a row.
using System.Security.Cryptography;
using Newtonsoft.Json;
using SecureProxyApi.Data;

namespace SecureProxyApi.Auth;

/// <summary>Body of a successful token call.</summary>
public class TokenResponse
{
    [JsonProperty("access_token")] public string AccessToken { get; set; }

    [JsonProperty("refresh_token")] public string RefreshToken { get; set; }

    [JsonProperty("expires_in")] public int ExpiresIn { get; set; }

    [JsonProperty("token_type")] public string TokenType { get; set; } = "Bearer";
}

/// <summary>Body of a refused token call or of a 401 on an authenticated route.</summary>
public class TokenError
{
    public TokenError(string error, string description)
    {
        Error = error;
        ErrorDescription = description;
    }

    [JsonProperty("error")] public string Error { get; set; }

    [JsonProperty("error_description")] public string ErrorDescription { get; set; }
}

public class TokenService
{
    public const string WrongCredentials = "The user name or password is incorrect.";

    private sealed class Session
    {
        public UserRecord User;
        public string AccessToken;
        public string RefreshToken;
        public DateTimeOffset AccessExpires;
    }

    private sealed class Failures
    {
        public int Count;
        public DateTimeOffset? LockedUntil;
    }

    private readonly DataStore _store;
    private readonly Dictionary<string, Session> _byAccess = new(StringComparer.Ordinal);
    private readonly Dictionary<string, Session> _byRefresh = new(StringComparer.Ordinal);
    private readonly Dictionary<string, Failures> _failures = new(StringComparer.OrdinalIgnoreCase);

    public TokenService(DataStore store)
    {
        _store = store;
    }

    private ServerSettings Settings => _store.Data.Settings;

    /// <summary>Checks the credentials; returns the new tokens, or null with the reason in error.</summary>
    public TokenResponse SignIn(string userName, string password, out TokenError error)
    {
        error = null;
        var user = _store.FindUser(userName);
        lock (_store.Sync)
        {
            if (user == null)
            {
                error = new TokenError("invalid_grant", WrongCredentials);
                return null;
            }
            var now = _store.Now();
            if (!_failures.TryGetValue(user.UserName, out var failures))
            {
                _failures[user.UserName] = failures = new Failures();
            }
            if (failures.LockedUntil is { } until)
            {
                if (until > now)
                {
                    error = Locked(until - now);
                    return null;
                }
                failures.Count = 0;
                failures.LockedUntil = null;
            }
            if (!string.Equals(password, user.Password, StringComparison.Ordinal))
            {
                failures.Count++;
                if (failures.Count >= Settings.MaxFailedSignIns)
                {
                    failures.LockedUntil = now.AddMinutes(Settings.LockoutMinutes);
                    error = Locked(TimeSpan.FromMinutes(Settings.LockoutMinutes));
                }
                else
                {
                    error = new TokenError("invalid_grant", WrongCredentials);
                }
                return null;
            }
            _failures.Remove(user.UserName);
            return Issue(user);
        }
    }

    /// <summary>Trades a refresh token for a new pair; the old pair stops working. Null if unknown.</summary>
    public TokenResponse Refresh(string refreshToken)
    {
        lock (_store.Sync)
        {
            if (refreshToken == null || !_byRefresh.TryGetValue(refreshToken, out var session))
            {
                return null;
            }
            End(session);
            return Issue(session.User);
        }
    }

    /// <summary>Revokes an access or a refresh token; false when it was not a live token.</summary>
    public bool Revoke(string token)
    {
        lock (_store.Sync)
        {
            if (token == null)
            {
                return false;
            }
            return _byAccess.Remove(token) | _byRefresh.Remove(token);
        }
    }

    /// <summary>Ends the session of an access token: it and its refresh token stop working.</summary>
    public void EndSession(string accessToken)
    {
        lock (_store.Sync)
        {
            if (accessToken != null && _byAccess.TryGetValue(accessToken, out var session))
            {
                End(session);
            }
        }
    }

    /// <summary>Ends every session of a user (an account that is deleted): their tokens stop working.</summary>
    public void EndSessions(UserRecord user)
    {
        lock (_store.Sync)
        {
            foreach (var session in _byAccess.Values.Concat(_byRefresh.Values).Where(s => s.User == user).Distinct().ToList())
            {
                End(session);
            }
        }
    }

    /// <summary>The user an access token belongs to; null when it is unknown, revoked or expired.</summary>
    public UserRecord FindUser(string accessToken)
    {
        lock (_store.Sync)
        {
            if (accessToken == null || !_byAccess.TryGetValue(accessToken, out var session))
            {
                return null;
            }
            if (session.AccessExpires <= _store.Now())
            {
                _byAccess.Remove(accessToken);
                return null;
            }
            return session.User;
        }
    }

    private TokenResponse Issue(UserRecord user)
    {
        var session = new Session
        {
            User = user,
            AccessToken = NewToken(),
            RefreshToken = NewToken(),
            AccessExpires = _store.Now().AddSeconds(Settings.AccessTokenLifetimeSeconds)
        };
        _byAccess[session.AccessToken] = session;
        _byRefresh[session.RefreshToken] = session;
        return new TokenResponse
        {
            AccessToken = session.AccessToken,
            RefreshToken = session.RefreshToken,
            ExpiresIn = Settings.AccessTokenLifetimeSeconds
        };
    }

    private void End(Session session)
    {
        _byAccess.Remove(session.AccessToken);
        _byRefresh.Remove(session.RefreshToken);
    }

    private static TokenError Locked(TimeSpan left)
    {
        var minutes = Math.Max(1, (int)Math.Ceiling(left.TotalMinutes));
        return new TokenError("locked_out",
            $"The account is locked after too many failed sign-in attempts. Try again in {minutes} minute{(minutes == 1 ? "" : "s")}.");
    }

    private static string NewToken() => Convert.ToBase64String(RandomNumberGenerator.GetBytes(32))
        .TrimEnd('=').Replace('+', '-').Replace('/', '_');
}
