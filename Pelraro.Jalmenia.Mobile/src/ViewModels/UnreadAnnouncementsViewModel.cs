using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// How many of the user's notifications are not viewed yet, shared by the pages that show it.
/// </summary>
public partial class UnreadAnnouncementsViewModel : ObservableObject
{
    private static readonly UnreadAnnouncementsViewModel Instance = new();

    public static UnreadAnnouncementsViewModel GetInstance() => Instance;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasUnread))]
    private int unreadCount;

    public bool HasUnread => UnreadCount > 0;

    [RelayCommand]
    private void ResetData() => UnreadCount = 0;
}
