/*
 * Edits the mailing address the server holds. InitializeAsync loads the profile if the shared
 * CurrentUser has none, then the country list and the provinces of the address's country, using
 * Canada when there is no address, and fills the form. Changing the country reloads the provinces
 * and clears the chosen one; _provincesCountry records which country the loaded list belongs to.
 * UpdateAddress validates, sends the trimmed address and acts on the server's code: saved, sent to
 * the validation page, or a generic error. AddressSaved and ConfirmLeave are internal static and
 * take their services as arguments, so they need no instance.
 */
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.UserProfile;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.ClientAddressResponse;

namespace Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;

/// <summary>
/// Edits the user's mailing address. The server stores an address it can match; one it cannot
/// match, or can only correct, goes to the address validation page for the user to choose.
/// </summary>
public partial class UserProfileUpdateAddressViewModel : BaseViewModel
{
    private readonly IAccountService _accountService;

    /// <summary>
    /// The country whose provinces are listed.
    /// </summary>
    private string _provincesCountry;

    [ObservableProperty]
    private string addressLine1;

    [ObservableProperty]
    private string addressLineOneErrorMessage;

    [ObservableProperty]
    private string addressLine2;

    [ObservableProperty]
    private string addressLineTwoErrorMessage;

    [ObservableProperty]
    private string city;

    [ObservableProperty]
    private string cityErrorMessage;

    /// <summary>
    /// Each key is a country code, the value the constants CanadaCode and UsaCode are compared
    /// against.
    /// </summary>
    [ObservableProperty]
    private List<KeyValuePair<string, string>> countries = new();

    /// <summary>
    /// Nullable so the form can have no country. A change also refreshes the postal-code
    /// placeholder.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(PostalCodePlaceholder))]
    private KeyValuePair<string, string>? selectedCountry;

    [ObservableProperty]
    private string countryErrorMessage;

    /// <summary>
    /// Empty when no country is chosen or the country has no provinces; in that case no province is
    /// required.
    /// </summary>
    [ObservableProperty]
    private List<KeyValuePair<string, string>> provinces = new();

    [ObservableProperty]
    private KeyValuePair<string, string>? selectedProvince;

    [ObservableProperty]
    private string provinceErrorMessage;

    [ObservableProperty]
    private string postalCode;

    [ObservableProperty]
    private string postalCodeErrorMessage;

    /// <summary>
    /// A postal code is asked of Canadian and US addresses only.
    /// </summary>
    public string PostalCodePlaceholder => IsPostalCodeRequired
        ? GarvorioResources.AddressControl_PostalCode
        : GarvorioResources.AddressControl_NotMandatoryPostalCode;

    /// <summary>
    /// True only for the Canada or US code; no selection gives false.
    /// </summary>
    private bool IsPostalCodeRequired => SelectedCountry?.Key is CountryNameAndCodeConstants.CanadaCode or CountryNameAndCodeConstants.UsaCode;

    public UserProfileUpdateAddressViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IAccountService accountService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _accountService = accountService;
        Commands.AddRange(new List<IAsyncRelayCommand> { UpdateAddressCommand, CancelCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.UserProfileUpdateAddress_EditAddressTitleText;
    }

    /// <summary>
    /// The form starts with the address the server holds.
    /// </summary>
    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            // ??= calls the server only when no profile is cached; a cached profile is used as it
            // is.
            CurrentUser.UserProfile ??= (await _accountService.GetUserProfile()).UserProfile;
            var address = CurrentUser.UserProfile?.Address;
            // A null Codes list becomes an empty one, so the lookups below find nothing instead of
            // throwing.
            Countries = (await _accountService.GetCodes(CodeTypes.Country)).Codes ?? new();
            AddressLine1 = address?.AddressLine1;
            AddressLine2 = address?.AddressLine2;
            City = address?.City;
            PostalCode = address?.PostalCode;
            // Looks up the address's country, or Canada when there is no address. Casting to a
            // nullable pair makes FirstOrDefault return null, not an empty pair, when the code is
            // not in the list.
            var country = Countries.Where(c => c.Key == (address?.CountryCode.Key ?? CountryNameAndCodeConstants.CanadaCode))
                .Select(c => (KeyValuePair<string, string>?)c).FirstOrDefault();
            // Provinces load before SelectedCountry is set, so _provincesCountry already matches
            // the new country. If SelectedCountryChanged then runs, it returns early instead of
            // clearing the province set below.
            await LoadProvinces(country?.Key);
            SelectedCountry = country;
            // Matches the stored province by key in the loaded list; no match, or no address,
            // leaves it null.
            SelectedProvince = Provinces.Where(p => p.Key == address?.ProvinceCode.Key).Select(p => (KeyValuePair<string, string>?)p).FirstOrDefault();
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
    private async Task SelectedCountryChanged()
    {
        // Skips the reload when the list already belongs to this country, which keeps the chosen
        // province.
        if (SelectedCountry?.Key == _provincesCountry)
        {
            return;
        }

        try
        {
            // Cleared first so a province of the previous country is never left selected.
            SelectedProvince = null;
            await LoadProvinces(SelectedCountry?.Key);
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
    }

    private async Task LoadProvinces(string country)
    {
        // Recorded so SelectedCountryChanged can tell whether the loaded list matches the chosen
        // country.
        _provincesCountry = country;
        // No country gives an empty list without a server call. Otherwise the provinces related to
        // the country code are fetched, and a null list becomes empty.
        Provinces = country == null
            ? new()
            : (await _accountService.GetCodeRelation(CodeTypes.Country, CodeTypes.ProvincesAndStates, country)).Codes ?? new();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task UpdateAddress()
    {
        // Validation runs before busy is set, so an invalid form sends nothing and only shows its
        // messages.
        if (!Validate())
        {
            return;
        }

        try
        {
            await SetIsSubmitting(true);
            var response = await _accountService.UpdateClientAddress(new Address
            {
                AddressLine1 = AddressLine1.Trim(),
                AddressLine2 = AddressLine2?.Trim(),
                City = City.Trim(),
                ProvinceCode = SelectedProvince ?? default,
                CountryCode = SelectedCountry.Value,
                PostalCode = PostalCode?.Trim()
            });
            switch (response.ClientAddressResponseCode)
            {
                case ClientAddressResponseCodes.Ok:
                    // One page closes, this edit page.
                    await AddressSaved(_accountService, NavigationService, 1);
                    break;
                // A corrected address and an unmatched one both go to the validation page, with
                // the server's address under the key "Address".
                case ClientAddressResponseCodes.AddressCorrection:
                case ClientAddressResponseCodes.NoAddressFound:
                    await NavigationService.ShellPushAsync<UserProfileAddressValidationPage>(new Dictionary<string, object> { { nameof(Address), response.Address } });
                    break;
                default:
                    await NavigationService.CurrentPage().DisplayAlert(GarvorioResources.GenericError_Title, GarvorioResources.Global_PageErrorUnknown, GarvorioResources.GenericError_CloseButton);
                    break;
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

    /// <summary>
    /// The address is stored: the profile is read again, the server checks whether the user now
    /// lives outside Alberta, the user is told, and the pages of the change close.
    /// </summary>
    internal static async Task AddressSaved(IAccountService accountService, INavigationService navigationService, int pages)
    {
        // The profile is read again so the shared CurrentUser shows the stored address.
        Models.CurrentUser.Instance.UserProfile = (await accountService.GetUserProfile()).UserProfile;
        await accountService.ValidateAddressOutsideAlberta();
        await navigationService.CurrentPage().DisplayAlert(
            GarvorioResources.UserProfileConfirmation_Address_Text,
            GarvorioResources.UserProfileConfirmation_Address_SubText,
            GarvorioResources.Global_OkButton);
        // pages is the number of pages to close; this page passes 1.
        await navigationService.ShellPopAsync(pages);
    }

    /// <summary>
    /// Sets every error message, then passes only when all are null. Each field is checked even
    /// after an earlier one fails, so every message shows at once.
    /// </summary>
    private bool Validate()
    {
        AddressLineOneErrorMessage = string.IsNullOrWhiteSpace(AddressLine1) ? GarvorioResources.AccountRegistration_ErrorAddressLineOne : null;
        CityErrorMessage = string.IsNullOrWhiteSpace(City) ? GarvorioResources.AccountRegistration_ErrorCity : null;
        CountryErrorMessage = SelectedCountry == null ? GarvorioResources.AccountRegistration_ErrorCountry : null;
        // A province is required only when the chosen country has provinces.
        ProvinceErrorMessage = Provinces.Count > 0 && SelectedProvince == null ? GarvorioResources.AccountRegistration_ErrorProvince : null;
        var postalCode = PostalCode?.Trim() ?? string.Empty;
        // Canada needs letter, digit, letter, an optional space, then digit, letter, digit, in
        // either case: "A1B 2C3" and "a1b2c3" pass. The US needs five digits with an optional four
        // more, hyphen optional: "12345", "12345-6789" and "123456789" pass. Any other country, or
        // none, accepts any value, empty included.
        var isPostalCodeValid = SelectedCountry?.Key switch
        {
            CountryNameAndCodeConstants.CanadaCode => Regex.IsMatch(postalCode, @"^[A-Za-z]\d[A-Za-z] ?\d[A-Za-z]\d$"),
            CountryNameAndCodeConstants.UsaCode => Regex.IsMatch(postalCode, @"^\d{5}(-?\d{4})?$"),
            _ => true,
        };
        PostalCodeErrorMessage = isPostalCodeValid ? null : GarvorioResources.AccountRegistration_ErrorPostalCode;
        return AddressLineOneErrorMessage == null && CityErrorMessage == null && CountryErrorMessage == null
            && ProvinceErrorMessage == null && PostalCodeErrorMessage == null;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Cancel()
    {
        // ConfirmLeave is true when the user picks the cancel button to leave; choosing to stay
        // keeps the form as it is.
        if (await ConfirmLeave(NavigationService))
        {
            await NavigationService.ShellPopAsync();
        }
    }

    internal static Task<bool> ConfirmLeave(INavigationService navigationService) => navigationService.CurrentPage().DisplayAlert(
        GarvorioResources.UserProfileUpdateAddress_CancelClickedPopupTitle,
        GarvorioResources.UserProfileUpdateAddress_CancelClickedPopupBody,
        GarvorioResources.UserProfile_CancelButtonText,
        GarvorioResources.UserProfile_StayButtonText);
}
