using CommunityToolkit.Mvvm.ComponentModel;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// Whether the device can reach the internet now, kept up to date as the connection changes.
/// </summary>
public partial class NetworkInfoViewModel : ObservableObject
{
    private static NetworkInfoViewModel instance;

    public static NetworkInfoViewModel GetInstance() => instance ??= new NetworkInfoViewModel();

    private NetworkInfoViewModel()
    {
        Connectivity.Current.ConnectivityChanged += (s, e) => OnPropertyChanged(nameof(IsInternetAvailable));
    }

    public bool IsInternetAvailable => Connectivity.Current.NetworkAccess == NetworkAccess.Internet;
}
