namespace Pelraro.Jalmenia.Mobile.Settings
{
    /// <summary>
    /// Where the app's services are: the secure proxy API and the identity provider. The values
    /// are launch settings (environment variables named LaunchSettings__Name) that the app's host
    /// supplies; nothing here names an address.
    /// </summary>
    public static class LaunchSettings
    {
        public static string ApiBaseAddress { get; set; } = Read(nameof(ApiBaseAddress));

        public static string OktaClientId { get; set; } = Read(nameof(OktaClientId));

        public static string OktaDomain { get; set; } = Read(nameof(OktaDomain));

        public static string OktaAuthorizationServerId { get; set; } = Read(nameof(OktaAuthorizationServerId));

        private static string Read(string name) => Environment.GetEnvironmentVariable("LaunchSettings__" + name);
    }
}
