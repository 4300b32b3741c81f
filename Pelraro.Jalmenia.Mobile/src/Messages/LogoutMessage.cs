namespace Pelraro.Jalmenia.Mobile.Messages;

/// <summary>
/// Sent when the user signs out (App.Message_Logout), so view models holding the user's data
/// can let it go.
/// </summary>
public class LogoutMessage
{
    public string Reason { get; } = App.Message_Logout;
}
