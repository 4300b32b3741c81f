/*
 * Collects the pay before the accident and, when the form says the worker is not on full pay, the
 * pay after it, then writes both back into the form's EarningsEmployment section on Next. The
 * values are loaded from the form when the page shows and are checked as text by AmountError and
 * PayPeriodError. They are stored as the strings the user typed or picked. IsPageValid checks
 * every field in one pass, so all errors appear together, and it sets a page-wide message when any
 * field fails.
 */
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// The worker's earnings before the accident, and after it for a worker on partial pay: the rate
/// of pay (a number), its pay period and the hours a week, each of them required.
/// </summary>
public partial class InjuryReportTellUsYourEarningsEmploymentViewModel : InjuryReportBaseViewModel
{
    [ObservableProperty]
    private string _payRateBeforeAccident;

    [ObservableProperty]
    private string _payRateBeforeAccidentErrorMessage;

    [ObservableProperty]
    private bool _isPayRateBeforeAccidentErrorMessageVisible;

    [ObservableProperty]
    private string _selectedBeforeAccidentPayPeriod;

    [ObservableProperty]
    private string _payPeriodBeforeAccidentErrorMessage;

    [ObservableProperty]
    private bool _isPayPeriodBeforeAccidentErrorMessageVisible;

    [ObservableProperty]
    private string _hoursPerWeekBeforeAccident;

    [ObservableProperty]
    private string _hoursPerWeekBeforeAccidentErrorMessage;

    [ObservableProperty]
    private bool _isHoursPerWeekBeforeAccidentErrorMessageVisible;

    [ObservableProperty]
    private string _payRateAfterAccident;

    [ObservableProperty]
    private string _payRateAfterAccidentErrorMessage;

    [ObservableProperty]
    private bool _isPayRateAfterAccidentErrorMessageVisible;

    [ObservableProperty]
    private string _selectedAfterAccidentPayPeriod;

    [ObservableProperty]
    private string _payPeriodAfterAccidentErrorMessage;

    [ObservableProperty]
    private bool _isPayPeriodAfterAccidentErrorMessageVisible;

    [ObservableProperty]
    private string _hoursPerWeekAfterAccident;

    [ObservableProperty]
    private string _hoursPerWeekAfterAccidentErrorMessage;

    [ObservableProperty]
    private bool _isHoursPerWeekAfterAccidentErrorMessageVisible;

    [ObservableProperty]
    private string _pageInfoErrorMessage;

    /// <summary>
    /// The choices for both pay periods; the chosen entry is stored in the form as this displayed
    /// text.
    /// </summary>
    public List<string> PayPeriods { get; } = new()
    {
        GarvorioResources.InjuryReport_PayPeriod_Hourly,
        GarvorioResources.InjuryReport_PayPeriod_Daily,
        GarvorioResources.InjuryReport_PayPeriod_Weekly,
        GarvorioResources.InjuryReport_PayPeriod_Monthly,
        GarvorioResources.InjuryReport_PayPeriod_Yearly,
        GarvorioResources.InjuryReport_PayPeriod_Other
    };

    /// <summary>
    /// Only an explicit false counts as partial pay; a null answer is treated like full pay, so the
    /// after-accident fields are neither required nor kept.
    /// </summary>
    public bool IsPartialPay => InjuryReportForm.EarningsEmployment.AreYouReceivingFullPay == false;
    public bool DisplayNeedHelp => false;

    public InjuryReportTellUsYourEarningsEmploymentViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { NextCommand });
    }

    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
        var earnings = InjuryReportForm.EarningsEmployment;
        PayRateBeforeAccident = earnings.PayRateBeforeAccident;
        SelectedBeforeAccidentPayPeriod = earnings.PayPeriodBeforeAccident;
        HoursPerWeekBeforeAccident = earnings.HoursPerWeekBeforeAccident;
        PayRateAfterAccident = earnings.PayRateAfterAccident;
        SelectedAfterAccidentPayPeriod = earnings.PayPeriodAfterAccident;
        HoursPerWeekAfterAccident = earnings.HoursPerWeekAfterAccident;
        // IsPartialPay is computed from the form rather than stored, so the view is told to read
        // it again once the form's values are in place.
        OnPropertyChanged(nameof(IsPartialPay));
    }

    /// <summary>
    /// The message for a missing or unreadable amount, or null when it is a number.
    /// </summary>
    private static string AmountError(string amount)
    {
        // Blank or whitespace-only text is reported as missing, not as an unreadable number.
        if (string.IsNullOrWhiteSpace(amount))
        {
            return GarvorioResources.InjuryReport_Error_CanNotEmpty;
        }

        // The text is parsed with the device's current culture in the currency style, so a
        // currency symbol, group separators and a decimal mark are accepted. Under an English
        // culture "$1,250.50" passes and "about 40" fails. The parsed value is thrown away and no
        // range is checked, so 0 passes.
        return decimal.TryParse(amount, NumberStyles.Currency, CultureInfo.CurrentCulture, out _) ? null : GarvorioResources.Global_NumericalInputError;
    }

    private static string PayPeriodError(string payPeriod)
    {
        // A pay period comes from a fixed list of choices, so the only error is having none
        // chosen.
        return string.IsNullOrEmpty(payPeriod) ? GarvorioResources.InjuryReport_Error_CanNotEmpty : null;
    }

    protected override bool IsPageValid()
    {
        // Each field's message is set first and its visibility flag is derived from it, so the two
        // always agree.
        PayRateBeforeAccidentErrorMessage = AmountError(PayRateBeforeAccident);
        IsPayRateBeforeAccidentErrorMessageVisible = PayRateBeforeAccidentErrorMessage != null;
        PayPeriodBeforeAccidentErrorMessage = PayPeriodError(SelectedBeforeAccidentPayPeriod);
        IsPayPeriodBeforeAccidentErrorMessageVisible = PayPeriodBeforeAccidentErrorMessage != null;
        HoursPerWeekBeforeAccidentErrorMessage = AmountError(HoursPerWeekBeforeAccident);
        IsHoursPerWeekBeforeAccidentErrorMessageVisible = HoursPerWeekBeforeAccidentErrorMessage != null;

        // The earnings after the accident are asked only on partial pay.
        PayRateAfterAccidentErrorMessage = IsPartialPay ? AmountError(PayRateAfterAccident) : null;
        IsPayRateAfterAccidentErrorMessageVisible = PayRateAfterAccidentErrorMessage != null;
        PayPeriodAfterAccidentErrorMessage = IsPartialPay ? PayPeriodError(SelectedAfterAccidentPayPeriod) : null;
        IsPayPeriodAfterAccidentErrorMessageVisible = PayPeriodAfterAccidentErrorMessage != null;
        HoursPerWeekAfterAccidentErrorMessage = IsPartialPay ? AmountError(HoursPerWeekAfterAccident) : null;
        IsHoursPerWeekAfterAccidentErrorMessageVisible = HoursPerWeekAfterAccidentErrorMessage != null;

        // This is evaluated after all six checks, so every error is shown at once rather than only
        // the first.
        IsPageValidationErrorVisible = IsPayRateBeforeAccidentErrorMessageVisible || IsPayPeriodBeforeAccidentErrorMessageVisible || IsHoursPerWeekBeforeAccidentErrorMessageVisible
            || IsPayRateAfterAccidentErrorMessageVisible || IsPayPeriodAfterAccidentErrorMessageVisible || IsHoursPerWeekAfterAccidentErrorMessageVisible;
        PageInfoErrorMessage = IsPageValidationErrorVisible ? GarvorioResources.Global_ErrorPageValidation : null;
        return !IsPageValidationErrorVisible;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Next()
    {
        if (!IsPageValid())
        {
            return Task.CompletedTask;
        }

        var earnings = InjuryReportForm.EarningsEmployment;
        // The typed strings are stored as they are, not as parsed numbers, so the form keeps the
        // user's own formatting.
        earnings.PayRateBeforeAccident = PayRateBeforeAccident;
        earnings.PayPeriodBeforeAccident = SelectedBeforeAccidentPayPeriod;
        earnings.HoursPerWeekBeforeAccident = HoursPerWeekBeforeAccident;
        // On full pay the after-accident values are cleared, so answers typed on an earlier visit
        // as partial pay are not kept in the report.
        earnings.PayRateAfterAccident = IsPartialPay ? PayRateAfterAccident : null;
        earnings.PayPeriodAfterAccident = IsPartialPay ? SelectedAfterAccidentPayPeriod : null;
        earnings.HoursPerWeekAfterAccident = IsPartialPay ? HoursPerWeekAfterAccident : null;
        return GoToPageAsync<InjuryReportOtherEmployerPage>();
    }
}
