/*
 * Collects the three direct deposit numbers, checks them and submits them. Each number has a
 * confirm entry. The first entries carry a DigitsRule for their lengths, and each confirm entry
 * carries a MatchRule that reads its first entry's current Value when the check runs. The
 * per-entry Validate commands each fill one error message, and a non-empty message turns on its
 * matching visibility flag. Next reruns all six checks and sets the page-level error. On an update
 * it asks for confirmation, then sends only the first three values through the direct deposit
 * service and navigates to the details page. InitializeAsync sets FeatureAvailable from the
 * dashboard's feature-lock flag.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Common.Mobile.Validation;
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.DirectDeposit;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.Mobile.Views.Eft;

namespace Pelraro.Jalmenia.Mobile.ViewModels.Eft;

/// <summary>
/// The banking details for direct deposit: transit (branch), institution (bank) and account
/// numbers, each typed twice. Each is checked when its entry is left and all of them on Next,
/// which then submits them and shows the details page.
/// </summary>
[QueryProperty(nameof(IsUpdate), nameof(IsUpdate))]
public partial class EftApplicationViewModel : BaseViewModel
{
    /// <summary>
    /// Branch and bank lengths are used as both the least and the most, so those numbers must have
    /// exactly 5 and 3 digits; an account number may have 1 to 12.
    /// </summary>
    private const int BranchNumberLength = 5;
    private const int BankIdLength = 3;
    private const int BankAccountNumberMaxLength = 12;

    /// <summary>
    /// Used only in Next, to submit the details; _dashboardService is used only in InitializeAsync,
    /// to read the feature-lock flag.
    /// </summary>
    private readonly IDirectDepositService _directDepositService;
    private readonly IDashboardService _dashboardService;

    /// <summary>
    /// True when banking details are already on file, which the user is updating.
    /// </summary>
    public bool IsUpdate { get; set; }

    /// <summary>
    /// Each confirm entry's MatchRule holds a reference to its first entry, so the comparison uses
    /// whatever that entry holds when the check runs, not what it held when the confirm entry was
    /// typed.
    /// </summary>
    public ValidatableObject<string> BranchNumber { get; } = new();
    public ValidatableObject<string> BankId { get; } = new();
    public ValidatableObject<string> BankAccountNumber { get; } = new();
    public ValidatableObject<string> ConfirmBranchNumber { get; } = new();
    public ValidatableObject<string> ConfirmBankId { get; } = new();
    public ValidatableObject<string> ConfirmBankAccountNumber { get; } = new();

    /// <summary>
    /// Each message holds what the matching Validate call returned; NotifyPropertyChangedFor raises
    /// the change for the visibility flag below whenever the message changes.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsBranchNumberErrorMessageVisible))]
    private string branchNumberErrorMessage;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsBankIdErrorMessageVisible))]
    private string bankIdErrorMessage;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsBankAccountNumberErrorMessageVisible))]
    private string bankAccountNumberErrorMessage;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsConfirmBranchNumberErrorMessageVisible))]
    private string confirmBranchNumberErrorMessage;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsConfirmBankIdErrorMessageVisible))]
    private string confirmBankIdErrorMessage;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsConfirmBankAccountNumberErrorMessageVisible))]
    private string confirmBankAccountNumberErrorMessage;

    public bool IsBranchNumberErrorMessageVisible => !string.IsNullOrEmpty(BranchNumberErrorMessage);
    public bool IsBankIdErrorMessageVisible => !string.IsNullOrEmpty(BankIdErrorMessage);
    public bool DisplayNeedHelp => false;
    public bool IsBankAccountNumberErrorMessageVisible => !string.IsNullOrEmpty(BankAccountNumberErrorMessage);
    public bool IsConfirmBranchNumberErrorMessageVisible => !string.IsNullOrEmpty(ConfirmBranchNumberErrorMessage);
    public bool IsConfirmBankIdErrorMessageVisible => !string.IsNullOrEmpty(ConfirmBankIdErrorMessage);
    public bool IsConfirmBankAccountNumberErrorMessageVisible => !string.IsNullOrEmpty(ConfirmBankAccountNumberErrorMessage);

    /// <summary>
    /// Shown under the form when Next finds a number that fails its check.
    /// </summary>
    [ObservableProperty]
    private bool isPageValidationErrorVisible;

    /// <summary>
    /// The page-level error's text (PageLevelValidationErrorView).
    /// </summary>
    [ObservableProperty]
    private string pageInfoErrorMessage;

    /// <summary>
    /// Starts true, so the form stays available if the dashboard call in InitializeAsync throws and
    /// leaves this value unchanged.
    /// </summary>
    [ObservableProperty]
    private bool featureAvailable = true;

    public string FeatureLockedEFTMessage => GarvorioResources.FeatureLocked_EFTMessage;

    public EftApplicationViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IDirectDepositService directDepositService,
        IDashboardService dashboardService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _directDepositService = directDepositService;
        _dashboardService = dashboardService;

        // For example, "1234" fails the branch rule (4 digits, fewer than 5), "12a45" fails on the
        // letter, and an empty account number fails because its least is 1.
        BranchNumber.Validations.Add(new DigitsRule(BranchNumberLength, BranchNumberLength, GarvorioResources.EFT_BranchNumberInvalid));
        BankId.Validations.Add(new DigitsRule(BankIdLength, BankIdLength, GarvorioResources.EFT_BankIdInvalid));
        BankAccountNumber.Validations.Add(new DigitsRule(1, BankAccountNumberMaxLength, GarvorioResources.EFT_BankAccountNumberInvalid));
        ConfirmBranchNumber.Validations.Add(new MatchRule(BranchNumber, GarvorioResources.EFT_ConfirmBranchNumberInvalid));
        ConfirmBankId.Validations.Add(new MatchRule(BankId, GarvorioResources.EFT_ConfirmBankIdInvalid));
        ConfirmBankAccountNumber.Validations.Add(new MatchRule(BankAccountNumber, GarvorioResources.EFT_ConfirmBankAccountNumberInvalid));

        // Only these four async commands go into Commands; the six Validate commands are not
        // added.
        Commands.AddRange(new List<IAsyncRelayCommand> { NextCommand, CancelCommand, BackCommand, MessagePopupCommand });
    }

    public override void InitializeViewModel()
    {
        Title = IsUpdate ? GarvorioResources.EFT_Title_Update : GarvorioResources.EFT_Title_Apply;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            // The flag locks the feature when it is true, so FeatureAvailable is its negation; if
            // GetDashboard throws, the error handler runs and FeatureAvailable keeps its earlier
            // value.
            FeatureAvailable = !(await _dashboardService.GetDashboard()).GetFlag(DashboardConstants.IsFeatureLockRequired);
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
    /// Revalidates just this one entry. A confirm entry is not rechecked when its first entry
    /// changes, so its message can be stale until Next runs all six checks.
    /// </summary>
    [RelayCommand]
    private void ValidateBranchNumber() => BranchNumberErrorMessage = BranchNumber.Validate();

    [RelayCommand]
    private void ValidateBankId() => BankIdErrorMessage = BankId.Validate();

    [RelayCommand]
    private void ValidateBankAccountNumber() => BankAccountNumberErrorMessage = BankAccountNumber.Validate();

    [RelayCommand]
    private void ValidateConfirmBranchNumber() => ConfirmBranchNumberErrorMessage = ConfirmBranchNumber.Validate();

    [RelayCommand]
    private void ValidateConfirmBankId() => ConfirmBankIdErrorMessage = ConfirmBankId.Validate();

    [RelayCommand]
    private void ValidateConfirmBankAccountNumber() => ConfirmBankAccountNumberErrorMessage = ConfirmBankAccountNumber.Validate();

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Next()
    {
        // Each entry is validated on its own line before the results are combined, so every entry
        // gets its message; a single && chain of Validate calls would stop at the first failure
        // and leave the later messages unset.
        ValidateBranchNumber();
        ValidateBankId();
        ValidateBankAccountNumber();
        ValidateConfirmBranchNumber();
        ValidateConfirmBankId();
        ValidateConfirmBankAccountNumber();
        var isValid = BranchNumber.IsValid && BankId.IsValid && BankAccountNumber.IsValid
            && ConfirmBranchNumber.IsValid && ConfirmBankId.IsValid && ConfirmBankAccountNumber.IsValid;
        // Null clears the page-level message once every entry passes.
        PageInfoErrorMessage = isValid ? null : GarvorioResources.Global_ErrorPageValidation;
        IsPageValidationErrorVisible = !isValid;
        if (!isValid)
            return;

        // Changing the details on file may hold up the next payment: the user is warned first.
        if (IsUpdate && !await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.EFT_WarningAlert_Title,
                GarvorioResources.EFT_WarningAlert_Body,
                GarvorioResources.EFT_WarningAlert_Positive,
                GarvorioResources.EFT_WarningAlert_Negative))
            return;

        try
        {
            await SetIsSubmitting(true);
            // Only the first entries' values are sent; the confirm entries serve only the match
            // check. IsUpdate tells the service whether the new details replace the ones on file.
            var response = await _directDepositService.SubmitDirectDeposit(new DirectDepositInformation
            {
                IsUpdate = IsUpdate,
                TransitNumber = BranchNumber.Value,
                InstitutionNumber = BankId.Value,
                AccountNumber = BankAccountNumber.Value,
            });
            // Any code other than Ok shows a generic error and keeps the user on the page with
            // what was typed; returning inside the try still runs the finally block, so
            // SetIsSubmitting(false) is called.
            if (response.SubmitDirectDepositResponseCode != SubmitDirectDepositResponse.SubmitDirectDepositResponseCodes.Ok)
            {
                await NavigationService.CurrentPage().DisplayAlert(GarvorioResources.GenericError_Title, GarvorioResources.GenericError_Text, GarvorioResources.GenericError_CloseButton);
                return;
            }

            await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.EFT_ConfirmationHeadingText,
                IsUpdate ? GarvorioResources.EFT_ConfirmationBodyText_Update : GarvorioResources.EFT_ConfirmationBodyText,
                GarvorioResources.EFT_ConfirmationCloseButton);

            // Off the terms and this page, to the details page that shows what is now on file.
            await NavigationService.ShellPopAsync(2);
            // A details page may already be on top after the two pops; pushing only when it is not
            // avoids showing it twice.
            if (NavigationService.CurrentPage() is not EftDetailsPage)
                await NavigationService.ShellPushAsync<EftDetailsPage>();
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
    /// Leaving asks first, since what was typed is not saved.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Cancel()
    {
        var shouldCancel = await NavigationService.CurrentPage().DisplayAlert(
            GarvorioResources.EFT_CancelConfirmationTitle,
            GarvorioResources.EFT_CancelConfirmationMessage,
            GarvorioResources.EFT_CancelConfirmationPositve,
            GarvorioResources.EFT_CancelConfirmationNegative);
        // Declining the alert leaves the page and its entries as they were; accepting goes to
        // DetailHomePage through ShellPushRootAsync.
        if (shouldCancel)
            await NavigationService.ShellPushRootAsync<DetailHomePage>();
    }

    /// <summary>
    /// Pops one page without asking, unlike Cancel.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Back() => NavigationService.ShellPopAsync();

    /// <summary>
    /// What direct deposit is, for a user who wonders what the numbers are for.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task MessagePopup() => NavigationService.CurrentPage().DisplayAlert(
        GarvorioResources.DirectDeposit_Popup_Title,
        string.Join(Environment.NewLine + Environment.NewLine,
            GarvorioResources.DirectDeposit_Education_Popup_Message1,
            GarvorioResources.DirectDeposit_Education_Popup_Message2,
            GarvorioResources.DirectDeposit_Education_Popup_Message3),
        GarvorioResources.DirectDeposit_EducationPopup_Button);

    /// <summary>
    /// Digits only, between a least and a most of them.
    /// </summary>
    private sealed class DigitsRule(int minLength, int maxLength, string message) : IValidationRule<string>
    {
        public string ValidationMessage { get; set; } = message;

        /// <summary>
        /// char.IsDigit accepts any Unicode decimal digit, not only 0 to 9; a null value fails
        /// before any length test is reached.
        /// </summary>
        public bool Check(string value) =>
            value != null && value.Length >= minLength && value.Length <= maxLength && value.All(char.IsDigit);
    }

    /// <summary>
    /// The same as the number it confirms.
    /// </summary>
    private sealed class MatchRule(ValidatableObject<string> confirmed, string message) : IValidationRule<string>
    {
        public string ValidationMessage { get; set; } = message;

        /// <summary>
        /// Null and empty both count as empty, so two blank entries match. The first entry then
        /// fails its own DigitsRule, so Next still fails. The comparison is exact and ordinal:
        /// "012" does not match "12".
        /// </summary>
        public bool Check(string value) => string.Equals(value ?? string.Empty, confirmed.Value ?? string.Empty, StringComparison.Ordinal);
    }
}
