namespace Pelraro.Jalmenia.Common.Models.Providers
{
    /// <summary>
    /// One provider (clinic) as the provider search lists it.
    /// </summary>
    public class Providers
    {
    }
}
