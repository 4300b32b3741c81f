using CommunityToolkit.Mvvm.ComponentModel;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.Models;

/// <summary>
/// The signed-in user, as the pages show them: set when the home page loads, cleared on sign-out.
/// </summary>
public partial class CurrentUser : ObservableObject
{
    public static CurrentUser Instance { get; } = new CurrentUser();

    [ObservableProperty]
    private UserProfile userProfile;

    [ObservableProperty]
    private bool isVerified;

    public void Clear()
    {
        UserProfile = null;
        IsVerified = false;
    }
}
