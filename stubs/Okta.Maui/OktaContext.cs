// Stand-in for the identity provider's client (Okta.Maui), which is not served here: it holds
// the client configuration the app sets; sign-in goes to the server stand-in's token route.
namespace Okta.Maui;

public class OktaContext
{
    public static OktaContext Current { get; } = new OktaContext();

    public OidcClient OidcClient { get; } = new OidcClient();

    /// <summary>The tokens of the last sign-in or refresh of OidcClient; null when there are none.</summary>
    public OktaStateManager StateManager => OidcClient.StateManager;
}

public class OktaClientConfiguration
{
    public string ClientId { get; set; }

    /// <summary>Base address of the token routes: the server stand-in's, e.g. "http://127.0.0.1:5080".</summary>
    public string OktaDomain { get; set; }

    public string AuthorizationServerId { get; set; }
}
