/*
 * Form for adding or editing one phone number on the user's profile. InitializeAsync loads the
 * phone-type and country code lists before it matches the passed phone against them. The save
 * command strips the entered number and runs Validate, which sets the field and page error
 * messages. The number is sent to the account service only if Validate passes. A successful save
 * shows a confirmation alert and pops the page. A non-Ok answer keeps the user on the form with a
 * page error.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common;
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.ClientResponse;

namespace Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;

/// <summary>
/// Adds a phone number to the user's profile, or edits the one passed in (query key "Phone"):
/// the number, its type and country, and whether it is the main contact number.
/// </summary>
[QueryProperty(nameof(Phone), nameof(Phone))]
public partial class UserProfileAddEditPhoneViewModel : BaseViewModel
{
    private readonly IAccountService _accountService;

    /// <summary>
    /// The phone being edited; null when a phone is added.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsAddNewPhone), nameof(SubTitleText), nameof(IsDefaultPhoneVisible))]
    private Phone phone;

    /// <summary>
    /// Holds the text as typed, which may include formatting. It is stripped before validation and
    /// saving.
    /// </summary>
    [ObservableProperty]
    private string phoneNumber;

    [ObservableProperty]
    private string phoneNumberErrorMessage;

    /// <summary>
    /// Both code lists start empty and are replaced in InitializeAsync, so pickers bound to them
    /// never see null.
    /// </summary>
    [ObservableProperty]
    private List<KeyValuePair<string, string>> phoneTypes = new();

    /// <summary>
    /// Nullable, so null means no type was chosen yet. Validate reports that case.
    /// </summary>
    [ObservableProperty]
    private KeyValuePair<string, string>? selectedType;

    [ObservableProperty]
    private string phoneTypeErrorMessage;

    [ObservableProperty]
    private List<KeyValuePair<string, string>> countries = new();

    [ObservableProperty]
    private KeyValuePair<string, string>? selectedCountry;

    [ObservableProperty]
    private bool isDefaultPhone;

    [ObservableProperty]
    private bool showPageValidationError;

    [ObservableProperty]
    private string pageInfoErrorMessage;

    public bool IsAddNewPhone => Phone == null;

    public string SubTitleText => IsAddNewPhone
        ? GarvorioResources.UserProfileAddEditPhone_AddPhoneTitleText
        : GarvorioResources.UserProfileAddEditPhone_EditPhoneTitleText;

    /// <summary>
    /// The main number stays the main number; another is made it by ticking the box.
    /// </summary>
    public bool IsDefaultPhoneVisible => Phone?.DefaultFlag != true;

    /// <summary>
    /// Always false, so the help link is never shown on this form.
    /// </summary>
    public bool DisplayNeedHelp => false;

    public UserProfileAddEditPhoneViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IAccountService accountService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _accountService = accountService;
        Commands.AddRange(new List<IAsyncRelayCommand> { AddUpdatePhoneCommand, CancelCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.UserProfileLandingPage_Title;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            // The codes are loaded before the passed phone is matched, because the selections
            // below look up keys in these lists.
            PhoneTypes = (await _accountService.GetCodes(CodeTypes.PhoneTypes)).Codes ?? new();
            Countries = (await _accountService.GetCodes(CodeTypes.Country)).Codes ?? new();
            if (Phone != null)
            {
                PhoneNumber = Phone.FullPhoneString;
                // Selections are matched by code key only.
                SelectedType = PhoneTypes.FirstOrDefault(t => t.Key == Phone.PhoneTypeCode.Key);
                SelectedCountry = Countries.FirstOrDefault(c => c.Key == Phone.CountryCode.Key);
                IsDefaultPhone = Phone.DefaultFlag;
            }
            else
            {
                // A new phone starts with Canada as the country.
                SelectedCountry = Countries.FirstOrDefault(c => c.Key == CountryNameAndCodeConstants.CanadaCode);
            }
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
    private async Task AddUpdatePhone()
    {
        // A null entry is treated as empty text, so it fails validation instead of throwing.
        var digits = DataFormatValidationHelper.GetStrippedPhoneNumber(PhoneNumber ?? string.Empty);
        // An invalid form makes no service call. The error messages that Validate set stay on the
        // page.
        if (!Validate(digits))
        {
            return;
        }

        try
        {
            await SetIsSubmitting(true);
            // A new phone has no PhoneId or extension. An edited phone keeps both its id and its
            // extension. Validate has already required a country and a type before this point, so
            // reading .Value on them is reached only when both are set.
            var response = await _accountService.UpdateClientPhone(new Phone
            {
                PhoneId = Phone?.PhoneId,
                PhoneTypeCode = SelectedType.Value,
                CountryCode = SelectedCountry.Value,
                FullPhoneString = digits,
                Extension = Phone?.Extension,
                DefaultFlag = IsDefaultPhone
            });
            // Any answer other than Ok shows the unknown-error message, and the user stays on the
            // form to retry.
            if (response.ClientResponseCode != ClientResponseCodes.Ok)
            {
                PageInfoErrorMessage = GarvorioResources.Global_PageErrorUnknown;
                ShowPageValidationError = true;
                return;
            }

            await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.UserProfileConfirmation_PhoneNumber_Text,
                GarvorioResources.UserProfileConfirmation_PhoneNumber_SubText,
                GarvorioResources.Global_OkButton);
            // Pops only after the user dismisses the confirmation alert.
            await NavigationService.ShellPopAsync();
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

    /// <summary>
    /// A Canadian or US number has ten digits, another country's up to 24; a number already on
    /// the profile is not added again, and the type must be chosen.
    /// </summary>
    private bool Validate(string digits)
    {
        // With no country selected, Key is null, so the number is not treated as Canadian or US.
        var isNorthAmerican = SelectedCountry?.Key is CountryNameAndCodeConstants.CanadaCode or CountryNameAndCodeConstants.UsaCode;
        // Cleared first so that an error from an earlier attempt does not stay once the number is
        // fixed.
        PhoneNumberErrorMessage = null;
        // && binds tighter than ||, so this branch catches both a missing country and a Canadian
        // or US number that fails the ten-digit check.
        if (SelectedCountry == null || isNorthAmerican && !DataFormatValidationHelper.IsValidPhoneNumberWithoutContryCode(digits))
        {
            PhoneNumberErrorMessage = GarvorioResources.UserProfileAddEditPhone_CANUSPhoneNumberErrorMessageText;
        }
        else if (!isNorthAmerican && !DataFormatValidationHelper.IsValidPhoneNumberWithoutContryCode_OtherCountry(digits))
        {
            PhoneNumberErrorMessage = GarvorioResources.AccountRegistration_ErrorPhoneNumber;
        }
        else if (CurrentUser.UserProfile?.Phones?.Any(p => p.PhoneId != Phone?.PhoneId && p.FullPhoneString == digits) == true)
        {
            PhoneNumberErrorMessage = GarvorioResources.UserProfileAddEditPhone_AlreadyOnProfileErrorMessageText;
        }

        // The type is checked on its own, so a number error and a type error can show at the same
        // time.
        PhoneTypeErrorMessage = SelectedType == null ? GarvorioResources.UserProfileAddEditPhone_PhoneTypeEmptyErrorMessageText : null;

        // The page banner appears if either field has an error, and the return value is true only
        // when both error messages are null.
        ShowPageValidationError = PhoneNumberErrorMessage != null || PhoneTypeErrorMessage != null;
        PageInfoErrorMessage = ShowPageValidationError ? GarvorioResources.Global_ErrorPageValidation : null;
        return !ShowPageValidationError;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Cancel()
    {
        // The cancel text is the accept button, so the call returns true when the user chooses to
        // leave. Choosing stay keeps the entries on the form.
        var leave = await NavigationService.CurrentPage().DisplayAlert(
            GarvorioResources.UserProfileAddEditPhone_CancelClickedPopupTitleText,
            GarvorioResources.UserProfileAddEditPhone_CancelClickedPopupBodyText,
            GarvorioResources.UserProfile_CancelButtonText,
            GarvorioResources.UserProfile_StayButtonText);
        if (leave)
        {
            await NavigationService.ShellPopAsync();
        }
    }
}
