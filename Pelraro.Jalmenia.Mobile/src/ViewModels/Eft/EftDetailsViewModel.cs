/*
 * Shows the masked banking details on file and starts the apply or update flow. InitializeAsync
 * reads the dashboard's feature-lock flag, then asks the direct deposit service for the details.
 * The details are shown only when the response code is Ok and the response reports details on
 * file; otherwise the three masked values are set to null. That same outcome is kept in
 * _isDirectDepositExisting, and Update passes it as IsUpdate to the terms page, which hands it on
 * to the application page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models.DirectDeposit;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.Eft;

namespace Pelraro.Jalmenia.Mobile.ViewModels.Eft;

/// <summary>
/// The banking details on file for direct deposit, masked as the server gives them, and the way to
/// apply for direct deposit or update them.
/// </summary>
public partial class EftDetailsViewModel : BaseViewModel
{
    private readonly IDirectDepositService _directDepositService;
    private readonly IDashboardService _dashboardService;
    /// <summary>
    /// False until InitializeAsync succeeds; if a service call throws, the field keeps its previous
    /// value, so Update before a successful load sends IsUpdate as false.
    /// </summary>
    private bool _isDirectDepositExisting;

    [ObservableProperty]
    private bool featureAvailable = true;

    [ObservableProperty]
    private string maskedBranchNumber;

    [ObservableProperty]
    private string maskedBankId;

    [ObservableProperty]
    private string maskedAccountNumber;

    public string FeatureLockedEFTMessage => GarvorioResources.FeatureLocked_EFTMessage;

    public EftDetailsViewModel(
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
        // Update is the only command added to Commands here.
        Commands.Add(UpdateCommand);
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.EFT_Title;
        ShowHomeButtons = true;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            FeatureAvailable = !(await _dashboardService.GetDashboard()).GetFlag(DashboardConstants.IsFeatureLockRequired);
            var response = await _directDepositService.GetDirectDepositInfo();
            // A response code other than Ok counts as no details on file, whatever
            // IsDirectDepositExisting says.
            _isDirectDepositExisting = response.GetDirectDepositInfoResponseCode == GetDirectDepositInfoResponse.GetDirectDepositInfoResponseCodes.Ok
                && response.IsDirectDepositExisting;
            // With no details, all three masked values become null, clearing any that were shown
            // earlier.
            var information = _isDirectDepositExisting ? response.DirectDepositInformation : null;
            MaskedBranchNumber = information?.TransitNumber;
            MaskedBankId = information?.InstitutionNumber;
            MaskedAccountNumber = information?.AccountNumber;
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
    /// To the terms and conditions, then the application; an update when details are on file.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Update() => SafePushAsync<EftTermsAndConditionsPage>(nameof(EftApplicationViewModel.IsUpdate), _isDirectDepositExisting);
}
