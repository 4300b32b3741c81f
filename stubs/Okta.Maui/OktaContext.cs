// Stand-in for the identity provider's client (Okta.Maui), which is not served here: it holds
// the client configuration the app sets; sign-in goes to the server stand-in's token route.
namespace Okta.Maui;

public class OktaContext
{
    public static OktaContext Current { get; } = new OktaContext();

    public OidcClient OidcClient { get; } = new OidcClient();
}

public class OidcClient
{
    public OktaClientConfiguration Config { get; } = new OktaClientConfiguration();
}

public class OktaClientConfiguration
{
    public string ClientId { get; set; }

    public string OktaDomain { get; set; }

    public string AuthorizationServerId { get; set; }
}
