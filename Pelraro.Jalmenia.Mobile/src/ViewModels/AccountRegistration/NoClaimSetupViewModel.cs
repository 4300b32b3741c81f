/*
 * Collects the name, birth date, gender, phone, address and own-claim confirmation for an account
 * with no claim number. Every field is checked on each submit and each gets its own message. Only
 * when no message is set is a new NoClaimRegistration built from the trimmed values and pushed to
 * the credentials page; no server call is made here. The address lives in one AddressData object
 * that starts on the first entry of Countries, and the postal code pattern depends on the selected
 * country.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common;
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.AccountRegistration;
using Pelraro.Jalmenia.SecureProxy.Api.Models.Registration;
using Pelraro.Common.Mobile.Base;
using static Pelraro.Common.Mobile.Base.Constants;

namespace Pelraro.Jalmenia.Mobile.ViewModels.AccountRegistration;

/// <summary>
/// Registration without a claim number: who the worker is and where they live. The account made
/// from it stays unverified until the worker verifies it with a claim.
/// </summary>
public partial class NoClaimSetupViewModel : RegistrationBaseViewModel
{
    [ObservableProperty]
    private string firstName;

    [ObservableProperty]
    private string lastName;

    [ObservableProperty]
    private DateTime? birthDate;

    [ObservableProperty]
    private string selectedGender;

    [ObservableProperty]
    private string phoneNumber;

    [ObservableProperty]
    private bool isWorkerIdentityAccepted;

    /// <summary>
    /// Because the form starts with a country selected, the country check passes unless that
    /// selection is cleared.
    /// </summary>
    public AddressData Address { get; } = new() { SelectedCountry = Countries[0] };

    /// <summary>
    /// The choices come from the shared profile constants, and the chosen entry is stored as Gender
    /// unchanged.
    /// </summary>
    public List<string> Genders { get; } = new() { UserProfileConstants.GenderFemale, UserProfileConstants.GenderMale, UserProfileConstants.GenderOther };

    [ObservableProperty] private string firstNameErrorMessage;
    [ObservableProperty] private string lastNameErrorMessage;
    [ObservableProperty] private string birthDateErrorMessage;
    [ObservableProperty] private string legalGenderErrorMessage;
    [ObservableProperty] private string phoneNumberErrorMessage;
    [ObservableProperty] private string addressLine1ErrorMessage;
    [ObservableProperty] private string addressLine2ErrorMessage;
    [ObservableProperty] private string cityErrorMessage;
    [ObservableProperty] private string countryErrorMessage;
    [ObservableProperty] private string provinceErrorMessage;
    [ObservableProperty] private string postalCodeErrorMessage;
    [ObservableProperty] private string workerStatusConfirmErrorMessage;

    public NoClaimSetupViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IRegistrationService registrationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, registrationService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { ValidateNoClaimInfoCommand });
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task ValidateNoClaimInfo()
    {
        FirstNameErrorMessage = string.IsNullOrWhiteSpace(FirstName) ? GarvorioResources.AccountRegistration_ErrorFirstName : null;
        LastNameErrorMessage = string.IsNullOrWhiteSpace(LastName) ? GarvorioResources.AccountRegistration_ErrorLastName : null;
        // Today is refused here, unlike the accident date on the claim pages: the birth date must
        // be strictly before today.
        BirthDateErrorMessage = BirthDate == null ? GarvorioResources.AccountRegistration_ErrorDateOfBirth
            : BirthDate.Value.Date >= DateTime.Today ? GarvorioResources.AccountRegistration_ErrorBirthDate
            : null;
        // The gender is picked from Genders, so the only failure is no selection.
        LegalGenderErrorMessage = SelectedGender == null ? GarvorioResources.AccountRegistration_ErrorLegalGender : null;
        // An empty or whitespace number fails before the format helper is reached, and both cases
        // share one message.
        PhoneNumberErrorMessage = string.IsNullOrWhiteSpace(PhoneNumber) || !DataFormatValidationHelper.IsValidPhoneNumber(PhoneNumber.Trim())
            ? GarvorioResources.AccountRegistration_ErrorPhoneNumber : null;
        AddressLine1ErrorMessage = string.IsNullOrWhiteSpace(Address.AddressLine1) ? GarvorioResources.AccountRegistration_ErrorAddressLineOne : null;
        CityErrorMessage = string.IsNullOrWhiteSpace(Address.City) ? GarvorioResources.AccountRegistration_ErrorCity : null;
        CountryErrorMessage = Address.SelectedCountry == null ? GarvorioResources.AccountRegistration_ErrorCountry : null;
        ProvinceErrorMessage = Address.SelectedProvince == null ? GarvorioResources.AccountRegistration_ErrorProvince : null;
        // The postal code is judged against the selected country even when the country check has
        // just failed, and a null country falls back to the Canadian pattern.
        PostalCodeErrorMessage = IsValidPostalCode(Address.PostalCode, Address.SelectedCountry) ? null : GarvorioResources.AccountRegistration_ErrorPostalCode;
        WorkerStatusConfirmErrorMessage = IsWorkerIdentityAccepted ? null : GarvorioResources.AccountRegistration_ErrorMustUseOwnClaim;
        // Gathering the eleven messages in an array lets a single Any test stand for all of them.
        if (new[] { FirstNameErrorMessage, LastNameErrorMessage, BirthDateErrorMessage, LegalGenderErrorMessage, PhoneNumberErrorMessage,
                AddressLine1ErrorMessage, CityErrorMessage, CountryErrorMessage, ProvinceErrorMessage, PostalCodeErrorMessage,
                WorkerStatusConfirmErrorMessage }.Any(m => m != null))
        {
            SetPageError(GarvorioResources.Global_ErrorPageValidation);
            return;
        }
        SetPageError(null);

        try
        {
            await SetIsSubmitting(true);
            // This replaces any earlier registration. Only the optional second address line is
            // trimmed with a null check, and the province and country are sent as the string form
            // of their codes.
            Registration = new NoClaimRegistration
            {
                FirstName = FirstName.Trim(),
                LastName = LastName.Trim(),
                Gender = SelectedGender,
                BirthDate = BirthDate.Value.Date,
                PhoneNumber = PhoneNumber.Trim(),
                AddressLine1 = Address.AddressLine1.Trim(),
                AddressLine2 = Address.AddressLine2?.Trim(),
                City = Address.City.Trim(),
                Province = Address.SelectedProvince.Code.ToString(),
                Country = Address.SelectedCountry.Code.ToString(),
                PostalCode = Address.PostalCode.Trim(),
                IsWorkerIdentityAccepted = IsWorkerIdentityAccepted,
            };
            // The credentials page receives this same object and adds the e-mail and password to
            // it.
            await GoToNextPage<CredentialSetupPage>();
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
    /// "A1A 1A1" in Canada, "12345" or "12345-6789" in the United States.
    /// </summary>
    private static bool IsValidPostalCode(string postalCode, Country country)
    {
        // An empty or whitespace code fails for every country.
        if (string.IsNullOrWhiteSpace(postalCode))
            return false;
        // Any country other than the United States, or none, uses the Canadian pattern, where both
        // "K1A 0B1" and "K1A0B1" match because the space is optional. The US pattern accepts
        // "12345" or "12345-6789" but not "12345-67".
        var pattern = country?.Code == CountryCode.US ? @"^\d{5}(-\d{4})?$" : @"^[A-Za-z]\d[A-Za-z] ?\d[A-Za-z]\d$";
        // The code is trimmed before matching, so " 12345 " passes; letters match in either case.
        return System.Text.RegularExpressions.Regex.IsMatch(postalCode.Trim(), pattern);
    }
}
