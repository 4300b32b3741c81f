namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    /// <summary>
    /// Contract for asking about the device's network connection.
    /// </summary>
    public interface IConnectivityService
    {
        bool IsWifiAvailable();
    }
}
