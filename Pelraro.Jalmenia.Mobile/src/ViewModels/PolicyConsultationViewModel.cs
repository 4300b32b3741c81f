/*
 * Loads whether the user gets policy-update e-mails and lets them switch it either way.
 * InitializeAsync asks the service for the current state. Subscribe and Unsubscribe both run
 * through Change. Change calls the matching service method, updates IsPolicyUpdatesSubscribed only
 * on success, and then shows a confirmation popup. The load and the change both wrap their work in
 * SetIsSubmitting(true) and SetIsSubmitting(false), and hand any exception to
 * OnApplicationErrorOccurred.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.Popups;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// Policy consultation: the user subscribes to, or unsubscribes from, e-mails about new
/// consultations, and is told the result.
/// </summary>
public partial class PolicyConsultationViewModel : BaseViewModel
{
    private readonly IPolicyConsultationService _policyConsultationService;
    private readonly IMultiAlert _multiAlert;

    /// <summary>
    /// In this class, only InitializeAsync (from the service) and Change (after a successful call)
    /// set the generated IsPolicyUpdatesSubscribed.
    /// </summary>
    [ObservableProperty]
    private bool isPolicyUpdatesSubscribed;

    public PolicyConsultationViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IPolicyConsultationService policyConsultationService,
        IMultiAlert multiAlert,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _policyConsultationService = policyConsultationService;
        _multiAlert = multiAlert;
        Commands.AddRange(new List<IAsyncRelayCommand> { SubscribeCommand, UnsubscribeCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.PolicyConsultation_Title;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            IsPolicyUpdatesSubscribed = await _policyConsultationService.IsPolicyUpdatesSubscribed();
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            // In finally, so the busy state is cleared even when the service call throws.
            await SetIsSubmitting(false);
        }
    }

    /// <summary>
    /// Subscribe passes PolicySignIn with the new state true. Unsubscribe passes
    /// PolicyUpdatesUnsubscribe with false.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Subscribe() => Change(_policyConsultationService.PolicySignIn, true,
        GarvorioResources.PolicyConsultationConfirmation_Text, GarvorioResources.PolicyConsultationConfirmation_SubText);

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Unsubscribe() => Change(_policyConsultationService.PolicyUpdatesUnsubscribe, false,
        GarvorioResources.PolicyConsultationUnsubscribeConfirmation_Text, GarvorioResources.PolicyConsultationUnsubscribeConfirmation_SubText);

    private async Task Change(Func<Task<bool>> change, bool subscribed, string title, string text)
    {
        try
        {
            await SetIsSubmitting(true);
            // A false result becomes an exception, so it takes the same error path as a thrown one
            // and leaves IsPolicyUpdatesSubscribed unchanged.
            if (!await change())
                throw new InvalidOperationException("The policy consultation subscription was not changed.");
            IsPolicyUpdatesSubscribed = subscribed;
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
            // Returning from catch skips the popup, but finally still runs first, so the busy
            // state is cleared.
            return;
        }
        finally
        {
            await SetIsSubmitting(false);
        }

        // Runs after finally, so the busy state is already off. The popup task is discarded, not
        // awaited, so Change completes without waiting for the user to close it.
        _ = _multiAlert.ShowPopupAsync(new MessagePopup { Title = title, Text = text });
    }
}
