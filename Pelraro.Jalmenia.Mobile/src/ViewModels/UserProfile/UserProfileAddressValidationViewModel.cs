using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.ClientAddressResponse;

namespace Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;

/// <summary>
/// An address the server could not match (query key "Address", with the validation's answer):
/// the user takes the address the validation suggests, if it has one, or keeps the one entered.
/// </summary>
[QueryProperty(nameof(Address), nameof(Address))]
public partial class UserProfileAddressValidationViewModel : BaseViewModel
{
    private readonly IAccountService _accountService;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasCorrectedAddress), nameof(CorrectedAddress), nameof(EnteredAddress), nameof(ValidationErrorText), nameof(CorrectedAddressWidth))]
    private Address address;

    [ObservableProperty]
    private bool isBestMatchSelected;

    [ObservableProperty]
    private bool isUserEnteredSelected;

    private CanadianAddressValidation Validation => Address?.CanadianAddressValidation;

    public bool HasCorrectedAddress => !string.IsNullOrEmpty(Validation?.CorrectedLine1);

    public string CorrectedAddress => Format(Validation?.CorrectedLine2, Validation?.CorrectedLine1, Validation?.CorrectedCity, Validation?.CorrectedProvince.Key, Validation?.CorrectedPostalCode);

    public string EnteredAddress => Format(Address?.AddressLine2, Address?.AddressLine1, Address?.City, Address?.ProvinceCode.Key, Address?.PostalCode);

    public string ValidationErrorText => Validation?.ReturnMessage;

    /// <summary>
    /// Beside a suggested address the entered one is as wide; alone it takes the width it needs.
    /// </summary>
    public double CorrectedAddressWidth => HasCorrectedAddress ? 280 : -1;

    public UserProfileAddressValidationViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IAccountService accountService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _accountService = accountService;
        Commands.AddRange(new List<IAsyncRelayCommand> { ContinueCommand, CancelCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.UserProfileAddressValidation_PageSubTitleText;
        IsBestMatchSelected = HasCorrectedAddress;
        IsUserEnteredSelected = !HasCorrectedAddress;
    }

    private static string Format(string line2, string line1, string city, string province, string postalCode) =>
        string.Join("\n", new[] { line2, line1, $"{city} {province}  {postalCode}".Trim() }.Where(s => !string.IsNullOrWhiteSpace(s)));

    // The two choices sit in separate layouts, so choosing one clears the other here.
    [RelayCommand]
    private void BestMatchSelected()
    {
        if (IsBestMatchSelected)
        {
            IsUserEnteredSelected = false;
        }
    }

    [RelayCommand]
    private void UserEnteredSelected()
    {
        if (IsUserEnteredSelected)
        {
            IsBestMatchSelected = false;
        }
    }

    /// <summary>
    /// The suggested address is sent as a new address; the entered one goes back with the
    /// validation the user has seen, so the server keeps it as it is.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Continue()
    {
        var chosen = HasCorrectedAddress && IsBestMatchSelected
            ? new Address
            {
                AddressLine1 = Validation.CorrectedLine1,
                AddressLine2 = Validation.CorrectedLine2,
                City = Validation.CorrectedCity,
                ProvinceCode = Validation.CorrectedProvince,
                PostalCode = Validation.CorrectedPostalCode,
                CountryCode = Address.CountryCode
            }
            : Address;

        try
        {
            await SetIsSubmitting(true);
            var response = await _accountService.UpdateClientAddress(chosen);
            if (response.ClientAddressResponseCode != ClientAddressResponseCodes.Ok)
            {
                await NavigationService.CurrentPage().DisplayAlert(GarvorioResources.GenericError_Title, GarvorioResources.Global_PageErrorUnknown, GarvorioResources.GenericError_CloseButton);
                return;
            }
            await UserProfileUpdateAddressViewModel.AddressSaved(_accountService, NavigationService, 2);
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
    private async Task Cancel()
    {
        if (await UserProfileUpdateAddressViewModel.ConfirmLeave(NavigationService))
        {
            await NavigationService.ShellPopAsync(2);
        }
    }
}
