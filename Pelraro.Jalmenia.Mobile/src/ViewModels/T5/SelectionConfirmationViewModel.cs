/*
 * Shows the claim, years and address chosen in the earlier step, and submits the T5 reprint
 * request. The claim number and years arrive as query values from the address step. The address is
 * read from the profile that step stored on the shared current user. Continue sends one request
 * built from the two query values. The user leaves the flow only when the service returns true.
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
/// The last step of a T5 reprint: the claim, the years and the mailing address are shown, and
/// submitting sends the request.
/// </summary>
[QueryProperty(nameof(ClaimNumber), nameof(ClaimNumber))]
[QueryProperty(nameof(TaxYears), nameof(TaxYears))]
public partial class SelectionConfirmationViewModel : BaseViewModel
{
    private readonly ITaxService _taxService;

    [ObservableProperty]
    private string claimNumber;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(YearsText))]
    private List<string> taxYears;

    /// <summary>
    /// A null list gives an empty string, and two years give "2023, 2022". The attribute on
    /// taxYears raises a change for this text whenever the list is replaced.
    /// </summary>
    public string YearsText => string.Join(", ", TaxYears ?? new List<string>());

    /// <summary>
    /// Not observable: it is read when the page binds, after the address step has already reloaded
    /// the profile.
    /// </summary>
    public SecureProxy.Api.Models.UserProfile LoginUserAccount => CurrentUser.UserProfile;

    public SelectionConfirmationViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        ITaxService taxService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _taxService = taxService;
        Commands.AddRange(new List<IAsyncRelayCommand> { ContinueCommand, BackCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.Request_Your_T5;
    }

    /// <summary>
    /// Sends the request; once taken, the user goes back to where the reprint was asked for.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Continue()
    {
        // Declared outside the try so the result can be used after the finally block.
        bool requested;
        try
        {
            await SetIsSubmitting(true);
            requested = await _taxService.ReprintT5TaxForm(new ReprintTaxFormRequest { ClaimNumber = ClaimNumber, TaxYears = TaxYears });
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
            // An exception ends the method here, so there is no navigation and no second alert.
            return;
        }
        finally
        {
            await SetIsSubmitting(false);
        }

        // True pops two pages, which closes this summary page and the address step. A false answer
        // keeps the user on this page with a generic error alert, so they can submit again.
        if (requested)
            await NavigationService.ShellPopAsync(2);
        else
            await NavigationService.CurrentPage().DisplayAlert(GarvorioResources.GenericError_Title, GarvorioResources.GenericError_Text, GarvorioResources.GenericError_CloseButton);
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Back() => NavigationService.ShellPopAsync();
}
