/*
 * Lets the user check their mailing address and then pick one tax year to request a T5 reprint
 * for. Opening the page reloads the profile from the account service and stores it both here and
 * on the shared current user. The summary step reads the profile from that shared current user.
 * Continue loads the tax forms and turns every form detail not yet requested into a choice. If the
 * notification names a claim, only that claim's forms are used. The chosen claim and year are
 * passed to the summary page as query values.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects;

namespace Pelraro.Jalmenia.Mobile.ViewModels.T5;

/// <summary>
/// The first step of a T5 reprint: the user confirms the mailing address the form goes to, then
/// picks the tax year (of the claim the notification names, if it came from one).
/// </summary>
[QueryProperty(nameof(Notification), nameof(Notification))]
public partial class ConfirmAddressViewModel : BaseViewModel
{
    private readonly ITaxService _taxService;
    private readonly IAccountService _accountService;

    [ObservableProperty]
    private SecureProxy.Api.Models.UserProfile loginUserAccount;

    [ObservableProperty]
    private Notification notification;

    public ConfirmAddressViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        ITaxService taxService,
        IAccountService accountService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _taxService = taxService;
        _accountService = accountService;
        Commands.AddRange(new List<IAsyncRelayCommand> { ContinueCommand, CancelCommand, UpdateUserAddressCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.Request_Your_T5;
    }

    /// <summary>
    /// The address is read again each time, so one just changed shows here.
    /// </summary>
    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            // The chained assignment stores the fresh profile on the shared current user as well,
            // which is where the summary step reads the address from.
            LoginUserAccount = CurrentUser.UserProfile = (await _accountService.GetUserProfile()).UserProfile;
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            // Runs on success and on failure, so the submitting flag is always lowered.
            await SetIsSubmitting(false);
        }
    }

    /// <summary>
    /// Offers the tax years not yet asked for; the one picked goes to the confirmation page.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Continue()
    {
        // Declared outside the try so the list is still in scope after the finally block when the
        // action sheet is built.
        List<(string ClaimNumber, string TaxYear, string Text)> choices;
        try
        {
            await SetIsSubmitting(true);
            string claimNumber = null;
            // If the notification, its key data or the claim-number key is missing, claimNumber is
            // null and the filter below keeps the forms of every claim.
            Notification?.SourceReferenceKeyDat?.TryGetValue(nameof(T5TaxForm.ClaimNumber), out claimNumber);
            // A null form list becomes empty, so the user gets an action sheet with only its
            // cancel button rather than an error.
            var taxForms = (await _taxService.GetTaxFormList()).T5TaxForms ?? new List<T5TaxForm>();
            // Each choice is one form detail not yet requested, labelled as year and claim, for
            // example "2023 (12345)". Years sort as strings in descending order, so the latest
            // year is listed first.
            choices = taxForms
                .Where(f => claimNumber == null || f.ClaimNumber == claimNumber)
                .SelectMany(f => (f.TaxFormDetails ?? new List<TaxFormDetails>())
                    .Where(d => !d.IsReprintRequested)
                    .Select(d => (f.ClaimNumber, d.TaxYear, $"{d.TaxYear} ({f.ClaimNumber})")))
                .OrderByDescending(c => c.TaxYear)
                .ToList();
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
            // On failure no action sheet opens; the finally block still lowers the flag before the
            // method returns.
            return;
        }
        finally
        {
            await SetIsSubmitting(false);
        }

        var picked = await NavigationService.CurrentPage().DisplayActionSheet(
            GarvorioResources.Request_Your_T5,
            GarvorioResources.SelectT5Request_CancelButtonText,
            null,
            choices.Select(c => c.Text).ToArray());
        // Tapping cancel or dismissing the sheet matches no label, so FirstOrDefault gives the
        // default tuple, whose TaxYear is null. If two choices share a label, the first one wins.
        var choice = choices.FirstOrDefault(c => c.Text == picked);
        if (choice.TaxYear == null)
            return;

        // The keys come from the request's property names, so they match the ClaimNumber and
        // TaxYears query properties of the summary view model. The list holds only the one year
        // that was picked.
        await SafePushAsync("SelectionConfirmationPage", new Dictionary<string, object>
        {
            { nameof(ReprintTaxFormRequest.ClaimNumber), choice.ClaimNumber },
            { nameof(ReprintTaxFormRequest.TaxYears), new List<string> { choice.TaxYear } },
        });
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Cancel() => NavigationService.ShellPopAsync();

    /// <summary>
    /// When the user comes back from the address page, InitializeAsync runs again and shows the
    /// changed address.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task UpdateUserAddress() => SafePushAsync("UserProfileUpdateAddressPage");
}
