/*
 * Enumerates four client platforms, numbered 0 to 3 by default.
 */
namespace Pelraro.Jalmenia.Client.Services.Models.Enumerations
{
    public enum ClientPlatform
    {
        Android,
        Ios,
        Wcf,
        Restful
    }
}
