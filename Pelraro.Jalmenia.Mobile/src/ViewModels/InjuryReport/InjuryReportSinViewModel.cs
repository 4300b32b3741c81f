/*
 * Checks the typed number when Next is pressed and writes it back, stripped of whitespace, into
 * the shared report form. IsPageValid runs the text through Digits and IsValidSin and sets the
 * error message together with its visibility flag; Next stores the number and moves on only after
 * that check passes.
 */
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;

/// <summary>
/// The worker's social insurance number: nine digits whose check digit holds (the Luhn check).
/// The report keeps the digits; a worker who missed work is then asked about self-employment.
/// </summary>
public partial class InjuryReportSinViewModel : InjuryReportBaseViewModel
{
    [ObservableProperty]
    private string _sin;

    [ObservableProperty]
    private string _sinErrorMessage;

    [ObservableProperty]
    private bool _isSinErrorMessageVisible;

    public InjuryReportSinViewModel(INavigationService navigationService, IAppInfoHelper appInfoHelper, INetworkCancellationService networkCancellationService, IAccountService accountService, IInjuryReportService injuryReportService, AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, accountService, injuryReportService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { NextCommand, MessagePopupCommand });
    }

    public override void InitializeViewModel()
    {
        base.InitializeViewModel();
        Sin = InjuryReportForm.EarningsEmployment.SocialInsuranceNumber;
    }

    /// <summary>
    /// Removes every whitespace character, so "123 456 782" becomes "123456782"; null becomes an
    /// empty string, which then fails the nine-digit check. Hyphens and other separators are kept,
    /// so they fail it too.
    /// </summary>
    private static string Digits(string sin)
    {
        return Regex.Replace(sin ?? string.Empty, @"\s", string.Empty);
    }

    private static bool IsValidSin(string digits)
    {
        // Anything but exactly nine digits is refused before the checksum, so the sum below always
        // works on nine characters.
        if (!Regex.IsMatch(digits, @"^\d{9}$"))
        {
            return false;
        }

        // Every second digit is doubled (its digits summed); the total is a multiple of ten.
        var sum = digits.Select((digit, index) => (digit - '0') * (index % 2 == 1 ? 2 : 1)).Sum(value => value > 9 ? value - 9 : value);
        // Worked example for 123456782: the digits at odd positions 2, 4, 6 and 8 become 4, 8, 12
        // → 3 and 16 → 7, the others stay 1, 3, 5, 7 and 2, giving 40, which passes.
        return sum % 10 == 0;
    }

    protected override bool IsPageValid()
    {
        IsSinErrorMessageVisible = !IsValidSin(Digits(Sin));
        SinErrorMessage = IsSinErrorMessageVisible ? GarvorioResources.InjuryReport_SinPage_ErrorMessage : null;
        return !IsSinErrorMessageVisible;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task Next()
    {
        if (!IsPageValid())
        {
            return Task.CompletedTask;
        }

        InjuryReportForm.EarningsEmployment.SocialInsuranceNumber = Digits(Sin);
        // Only an explicit yes to missing work leads to the self-employment question; a no or an
        // unanswered question goes to the duty to cooperate page.
        return InjuryReportForm.ReturnToWork.MissedWorkDueToInjury == true
            ? GoToPageAsync<InjuryReportAreYouSelfEmployedPage>()
            : GoToPageAsync<InjuryReportDutyToCooperatePage>();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task MessagePopup()
    {
        return ShowMessagePopup(GarvorioResources.InjuryReport_SinPage_Tooltip, GarvorioResources.InjuryReport_SinPage_TooltipText);
    }
}
