/*
 * Shows the signed-in user's profile and lets them change phone numbers and confirm the mailing
 * address. InitializeAsync reads the dashboard first, to learn whether the profile is locked and
 * whether an address confirmation is pending, then loads the profile into both LoginUserAccount
 * and the shared CurrentUser.UserProfile. Deleting a phone and making one the main number both run
 * through ChangePhones, which calls the server, reloads the profile whatever the answer, and then
 * tells the user the result. Address and phone edits open other pages.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.UserProfile;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.ClientResponse;
using UserProfileModel = Pelraro.Jalmenia.SecureProxy.Api.Models.UserProfile;

namespace Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;

/// <summary>
/// The user's contact information as the server holds it: name, date of birth, mailing address
/// (edited, or confirmed when the server asks for it) and phone numbers (added, edited, deleted and
/// one made the main number). A profile the server has locked is shown but not changed.
/// </summary>
public partial class UserProfileLandingViewModel : BaseViewModel
{
    /// <summary>
    /// The most phone numbers a user adds here; more are added by calling.
    /// </summary>
    private const int MaximumPhoneNumbers = 3;

    private readonly IAccountService _accountService;
    private readonly IDashboardService _dashboardService;
    private readonly INotificationService _notificationService;

    /// <summary>
    /// Setting the profile also raises changes for the two phone-count properties, since both
    /// derive from its phone list.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowMaxPhoneNumberMessage), nameof(IsAddPhoneNumberEnabled))]
    private UserProfileModel loginUserAccount;

    /// <summary>
    /// Starts true so nothing shows as locked before the dashboard answers. A lock flag from the
    /// dashboard sets it false, which shows the mismatch message and disables adding phones.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ShowEmailMismatchMessage), nameof(IsAddPhoneNumberEnabled))]
    private bool featureAvailable = true;

    /// <summary>
    /// True only while the dashboard lists a required-action ConfirmAddress notification; it is
    /// cleared once the user confirms.
    /// </summary>
    [ObservableProperty]
    private bool showConfirmAddress;

    public bool ShowEmailMismatchMessage => !FeatureAvailable;

    public string FeatureLockedProfileMessage => GarvorioResources.FeatureLocked_ProfileMessage;

    /// <summary>
    /// A missing profile or phone list counts as zero phones. Example: 2 phones gives false, 3
    /// gives true.
    /// </summary>
    public bool ShowMaxPhoneNumberMessage => (LoginUserAccount?.Phones?.Count ?? 0) >= MaximumPhoneNumbers;

    /// <summary>
    /// Adding needs an unlocked profile and fewer than 3 phones.
    /// </summary>
    public bool IsAddPhoneNumberEnabled => FeatureAvailable && !ShowMaxPhoneNumberMessage;

    public UserProfileLandingViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IAccountService accountService,
        IDashboardService dashboardService,
        INotificationService notificationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _accountService = accountService;
        _dashboardService = dashboardService;
        _notificationService = notificationService;
        // All six guarded commands join the base Commands list; Back and DialPhoneNumber are not
        // added.
        Commands.AddRange(new List<IAsyncRelayCommand>
        {
            GoToUpdateAddressViewCommand, GoToConfirmAddressViewCommand, GoToAddPhoneNumberCommand, GoToUpdatePhoneNumberCommand,
            GoToDeletePhoneNumberCommand, SetDefaultPhoneNumberCommand
        });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.UserProfileLandingPage_Title;
        ShowHomeButtons = true;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            // Marks the page busy for the whole load; the finally block clears it even when a call
            // throws.
            await SetIsSubmitting(true);
            var dashboard = await _dashboardService.GetDashboard();
            // A set lock flag means the profile is shown but cannot be changed.
            FeatureAvailable = !dashboard.GetFlag(DashboardConstants.IsFeatureLockRequired);
            // Any returns null when the list is missing; comparing with true turns that null into
            // false.
            ShowConfirmAddress = dashboard.ActionRequiredList?.Any(n => n.ActionCode == ActionCode.ReqAction && n.NotificationTypeCode == NotificationTypeCode.ConfirmAddress) == true;
            await LoadProfile();
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    private async Task LoadProfile()
    {
        // The profile is stored here and in the shared CurrentUser, so the address, e-mail and
        // password pages, which fill CurrentUser.UserProfile only when it is null, find it already
        // loaded.
        LoginUserAccount = CurrentUser.UserProfile = (await _accountService.GetUserProfile()).UserProfile;
    }

    [RelayCommand]
    private Task Back() => NavigationService.ShellPopAsync();

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToUpdateAddressView() => SafePushAsync<UserProfileUpdateAddressPage>();

    /// <summary>
    /// The user says the mailing address is right: the server's request to confirm it is done.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task GoToConfirmAddressView()
    {
        try
        {
            await SetIsSubmitting(true);
            // Marks the server's ConfirmAddress request as read by action and type. No address is
            // sent, since confirming only accepts the one already stored.
            await _notificationService.SetUserNotificationsReadStatusByReqAction(new UpdateNotificationByActionReqRequest
            {
                ActionCode = ActionCode.ReqAction,
                NotificationType = NotificationTypeCode.ConfirmAddress
            });
            // Hidden only after the server call returns; if the call throws, the catch leaves the
            // button showing.
            ShowConfirmAddress = false;
            await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.UserProfileLandingPage_ConfirmAddressButtonText,
                GarvorioResources.UserProfileLandingPage_ConfirmAddressConfirmationPopupBodyText,
                GarvorioResources.Global_OkButton);
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToAddPhoneNumber() => SafePushAsync<UserProfileAddEditPhonePage>();

    /// <summary>
    /// Opens the same page as adding, with the tapped phone passed under the key "Phone".
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GoToUpdatePhoneNumber(Phone phone) => SafePushAsync<UserProfileAddEditPhonePage>(nameof(Phone), phone);

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task GoToDeletePhoneNumber(Phone phone)
    {
        // The delete goes ahead only if the user picks the delete option; the cancel button
        // returns with nothing sent.
        var confirmed = await NavigationService.CurrentPage().DisplayAlert(
            GarvorioResources.UserProfileLandingPage_DeletePhonePopupTitleText,
            GarvorioResources.UserProfileLandingPage_DeletePhonePopupBodyText,
            GarvorioResources.UserProfileLandingPage_DeletePhonePopupOptionText,
            GarvorioResources.Global_CancelButton);
        if (!confirmed)
        {
            return;
        }

        await ChangePhones(
            () => _accountService.DeleteClientPhone(phone.PhoneId),
            GarvorioResources.UserProfileLandingPage_DeletePhoneConfirmationPopupBodyText);
    }

    /// <summary>
    /// The star of a phone: the main number is explained; another is made the main number once
    /// the user agrees.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task SetDefaultPhoneNumber(Phone phone)
    {
        // Tapping the star of the main number only explains the main number, with a single button,
        // and changes nothing.
        if (phone.DefaultFlag)
        {
            await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.UserProfileLandingPage_SetDefaultPhoneInfoPopupTitleText,
                GarvorioResources.UserProfileLandingPage_SetDefaultPhoneInfoPopupBodyText,
                GarvorioResources.UserProfileLandingPage_SetDefaultPhoneInfoPopupOptionText);
            return;
        }

        var confirmed = await NavigationService.CurrentPage().DisplayAlert(
            GarvorioResources.UserProfileLandingPage_SetDefaultPhoneInfoPopupTitleText,
            GarvorioResources.UserProfileLandingPage_SetDefaultPhonePopupBodyText,
            GarvorioResources.Global_YesButton,
            GarvorioResources.Global_NoButton);
        if (!confirmed)
        {
            return;
        }

        // Sends a new Phone that copies the tapped one's fields with DefaultFlag set true. The
        // tapped object itself is not changed; the reloaded profile replaces the list.
        await ChangePhones(
            () => _accountService.UpdateClientPhone(new Phone
            {
                PhoneId = phone.PhoneId,
                PhoneTypeCode = phone.PhoneTypeCode,
                CountryCode = phone.CountryCode,
                FullPhoneString = phone.FullPhoneString,
                Extension = phone.Extension,
                DefaultFlag = true
            }),
            GarvorioResources.UserProfileLandingPage_PhoneChangedText);
    }

    /// <summary>
    /// Runs one phone change: busy on, the server call, a profile reload, then either the generic
    /// error or the done message. The reload comes before the response check, so the list shows
    /// what the server holds even when the change failed.
    /// </summary>
    private async Task ChangePhones(Func<Task<ClientResponse>> change, string doneText)
    {
        try
        {
            await SetIsSubmitting(true);
            var response = await change();
            await LoadProfile();
            // Any code other than Ok counts as a failure. The profile is already reloaded, so
            // returning here still leaves the shown list current.
            if (response.ClientResponseCode != ClientResponseCodes.Ok)
            {
                await NavigationService.CurrentPage().DisplayAlert(GarvorioResources.GenericError_Title, GarvorioResources.Global_PageErrorUnknown, GarvorioResources.GenericError_CloseButton);
                return;
            }
            await NavigationService.CurrentPage().DisplayAlert(GarvorioResources.UserProfileLandingPage_PhoneChangedTitle, doneText, GarvorioResources.Global_OkButton);
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            await SetIsSubmitting(false);
        }
    }

    [RelayCommand]
    private void DialPhoneNumber(string phoneNumber)
    {
        try
        {
            // PhoneDialer throws when the device cannot place calls. The exception goes to the
            // shared handler instead of escaping the command.
            PhoneDialer.Default.Open(phoneNumber);
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
    }
}
