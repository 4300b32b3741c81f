namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// The provider the API returns: the common provider model.
    /// </summary>
    public class Providers : Common.Models.Providers.Providers
    {
    }
}
