/*
 * Holds compile-time client settings: separate iOS and Android client version numbers and a
 * default HTTP client timeout.
 */
using System.Diagnostics.CodeAnalysis;

namespace Pelraro.Jalmenia.Mobile.Settings
{
    [ExcludeFromCodeCoverage]
    public static class ConfigSettings
    {
        // IOS client version
        public const int IosClientVersion = 11;

        // Android client version
        public const int AndroidClientVersion = 10;

        public const int HttpClientDefaultTimeout = 130;
    }
}
