/*
 * Shows payments newest first, filtered to ClaimContext's claim number when one is passed through
 * navigation, and pages them into AllPayments. LoadPayments reads payments, dashboard claims and
 * T5 tax forms. It keeps the full filtered list in _payments and the claims in _claims, sets the
 * flags for the compensation rate and T5 options, and restarts paging. InitializeAsync wraps it in
 * the busy state, and Refresh wraps it with the IsRefreshing flag. _claims later resolves a claim
 * number to the Claim passed to the claim details page.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// The payments issued on the user's claims (or on the one claim given as ClaimContext), newest
/// first and shown a page at a time, with the ways to direct deposit, the compensation rate and a
/// T5 reprint.
/// </summary>
[QueryProperty(nameof(ClaimContext), nameof(ClaimContext))]
public partial class PaymentsViewModel : BaseViewModel
{
    /// <summary>
    /// The number of payments added per LoadMorePayments call: with 45 payments, successive calls
    /// add 20, 20, 5, then nothing.
    /// </summary>
    private const int PageSize = 20;

    private readonly IPaymentService _paymentService;
    private readonly ITaxService _taxService;
    private readonly IDashboardService _dashboardService;
    private readonly IMultiAlert _multiAlert;

    /// <summary>
    /// The full filtered and sorted list; AllPayments holds only the part shown so far, which is a
    /// leading slice of it.
    /// </summary>
    private List<Payment> _payments = new();
    private List<Claim> _claims = new();

    public ObservableCollection<Payment> AllPayments { get; } = new();

    [ObservableProperty]
    private Claim claimContext;

    [ObservableProperty]
    private bool hasPayments;

    [ObservableProperty]
    private bool isRefreshing;

    [ObservableProperty]
    private bool showDirectDeposit;

    [ObservableProperty]
    private string directDepositLabel;

    [ObservableProperty]
    private bool showCompensationRate;

    [ObservableProperty]
    private bool hasTaxForms;

    public PaymentsViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IPaymentService paymentService,
        ITaxService taxService,
        IDashboardService dashboardService,
        IMultiAlert multiAlert,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _paymentService = paymentService;
        _taxService = taxService;
        _dashboardService = dashboardService;
        _multiAlert = multiAlert;
        Commands.AddRange(new List<IAsyncRelayCommand> { GotoClaimDetailsPageCommand, DirectDepositCommand, ViewCompensationRateCommand, RequestForT5Command });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.Payments_Title;
        ShowHomeButtons = true;
        DirectDepositLabel = GarvorioResources.EFT_Title;
        // Read once at setup from the current user's verified flag, not on each load.
        ShowDirectDeposit = CurrentUser.IsVerified;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            await LoadPayments();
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
    /// Reads the payments, the claims they are on and the T5 forms the user may still ask for,
    /// and shows the first page of payments.
    /// </summary>
    private async Task LoadPayments()
    {
        _payments = (await _paymentService.GetPayments())
            .Where(p => ClaimContext == null || p.ClaimNumber == ClaimContext.ClaimNumber)
            .OrderByDescending(p => p.IssueDate)
            .ToList();
        // A missing DashboardClaims list becomes an empty claim list instead of causing a failure.
        _claims = ((await _dashboardService.GetDashboardClaims()).DashboardClaims ?? new List<DashboardClaim>()).Select(c => c.Claim).ToList();
        var taxForms = await _taxService.GetTaxFormList();

        ShowCompensationRate = _claims.Any(c => c.HasCompensationRate);
        // True when some T5 form has a detail line not yet asked to be reprinted. A form with null
        // details counts as having none, since null compared with true is false.
        HasTaxForms = (taxForms.T5TaxForms ?? new List<T5TaxForm>()).Any(f => f.TaxFormDetails?.Any(d => !d.IsReprintRequested) == true);

        // Clearing before LoadMorePayments restarts paging at the newest payment, so a refresh
        // shows the first 20 again.
        AllPayments.Clear();
        LoadMorePayments();
        // Based on the whole filtered list, not on the page shown.
        HasPayments = _payments.Count > 0;
    }

    [RelayCommand]
    private async Task Refresh()
    {
        try
        {
            await LoadPayments();
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
        finally
        {
            // Reset whether loading succeeded or failed; Refresh does not use the busy state that
            // InitializeAsync sets.
            IsRefreshing = false;
        }
    }

    [RelayCommand]
    private void LoadMorePayments()
    {
        // Skips what is already shown, so each call appends the next slice; once everything is
        // shown it adds nothing.
        foreach (var payment in _payments.Skip(AllPayments.Count).Take(PageSize))
            AllPayments.Add(payment);
    }

    [RelayCommand]
    private void ClearAllPayments()
    {
        // After this, the next LoadMorePayments call starts again from the newest payment.
        AllPayments.Clear();
    }

    /// <summary>
    /// Tells why a payment is not complete yet.
    /// </summary>
    [RelayCommand]
    private Task MessagePopup()
    {
        return _multiAlert.ShowPopupAsync(new Views.Popups.MessagePopup { Text = GarvorioResources.Payments_InProcessPaymentDisclaimer });
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task GotoClaimDetailsPage(string claimNumber)
    {
        var claim = _claims.FirstOrDefault(c => c.ClaimNumber == claimNumber);
        // A claim number missing from the dashboard claims yields a completed task and no
        // navigation.
        return claim == null ? Task.CompletedTask : SafePushAsync("ClaimsDetailPage", new Dictionary<string, object> { { nameof(Claim), claim } });
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task DirectDeposit() => SafePushAsync("EftDetailsPage");

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task ViewCompensationRate() => SafePushAsync("CompensationRatePage");

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task RequestForT5() => SafePushAsync("ConfirmAddressPage");
}
