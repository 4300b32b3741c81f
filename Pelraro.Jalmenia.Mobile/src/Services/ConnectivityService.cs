/*
 * Reports whether any of the device's current connection profiles is WiFi, even when cellular is
 * active too.
 */
using Pelraro.Jalmenia.Mobile.Services.Interfaces;

namespace Pelraro.Jalmenia.Mobile.Services
{
    public class ConnectivityService : IConnectivityService
    {
        public bool IsWifiAvailable() => Connectivity.Current.ConnectionProfiles.Contains(ConnectionProfile.WiFi);
    }
}
