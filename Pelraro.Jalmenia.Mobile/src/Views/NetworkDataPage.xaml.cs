using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

/// <summary>
/// Shown when a page's data cannot be fetched because there is no internet connection; closing
/// it goes back to the page that asked.
/// </summary>
public partial class NetworkDataPage : BaseTemplatedPage
{
    public NetworkDataPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Opens the notifications screen when the user has notifications not yet viewed.
    /// </summary>
    public static void TryAppNotificationScreen()
    {
        if (UnreadAnnouncementsViewModel.GetInstance().HasUnread)
        {
            MainThread.BeginInvokeOnMainThread(async () => await Shell.Current.GoToAsync(nameof(NotificationsPage)));
        }
    }

    private async void CloseButton_Clicked(object sender, EventArgs e)
    {
        await Shell.Current.Navigation.PopAsync();
    }
}
