using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;

namespace Pelraro.Jalmenia.Mobile.ViewModels.RightToElect;

/// <summary>
/// The address on the user's account does not match the one the claim was reported with, so the
/// election cannot be made until it is corrected: the user may call, or (unverified) verify their
/// account or fill out the form online, or go home.
/// </summary>
public partial class AddressMismatchViewModel : BaseViewModel
{
    public AddressMismatchViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { VerifyCommand, OpenLinkCommand, CallNowCommand, CloseCommand });
    }

    public bool IsUnverified => !CurrentUser.IsVerified;

    public string AddressMismatchContentText => GarvorioResources.AddressMismatch_ContentText;

    public string AddressMismatchVerifyAccountText => GarvorioResources.AddressMismatch_VerifyAccountText;

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.Dashboard_RightToElect_ActionTitle;
        ShowHomeButtons = true;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Verify() => SafePushAsync("AccountVerificationPage");

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task OpenLink()
    {
        try
        {
            await Browser.Default.OpenAsync(GarvorioResources.RightToElect_ExternalFormUrl, BrowserLaunchMode.SystemPreferred);
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task CallNow()
    {
        try
        {
            PhoneDialer.Default.Open(ContactInfo.TollFreeCAContact);
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        return Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Close() => NavigationService.ShellPushRootAsync<DetailHomePage>();
}
