/*
 * Shows one claim that Shell navigation delivers under the query key "Claim", and exposes its
 * fields as read-only properties that are refreshed whenever the claim is set. Six navigation
 * commands push related pages and pass the same claim under the key "ClaimContext", so those pages
 * can start with it picked. OpenLetter fetches the compensation rate letters, keeps the newest one
 * for this claim's number, and hands it to the shared LetterViewModel to open. The async commands
 * are added to the base class's Commands list when the view model is constructed.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common.Models.Letters;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// One claim: its accident date, decision, employer and contact, its compensation rate letter,
/// and the way to its payments, expenses, treatment, letters and updates.
/// </summary>
[QueryProperty(nameof(Claim), nameof(Claim))]
public partial class ClaimsDetailViewModel : BaseViewModel
{
    /// <summary>
    /// Query key for the claim sent to the pushed pages; ContactUsSendUpdateViewModel receives it
    /// through a QueryProperty with the same name.
    /// </summary>
    private const string ClaimContextKey = "ClaimContext";

    private readonly ILetterService _letterService;
    private readonly LetterViewModel _letterViewModel;

    /// <summary>
    /// Setting Claim raises change notifications for every derived property listed here, so
    /// bindings refresh when navigation delivers the claim. A new property derived from Claim must
    /// be added to this list, or its binding keeps the old value.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(AccidentDate), nameof(Decision), nameof(Employer), nameof(PelraroContactName), nameof(PelraroContactPhone), nameof(ShowCompensationRate))]
    private Claim claim;

    public DateTime? AccidentDate => Claim?.AccidentDate;

    public string Decision => Claim?.Decision;

    public string Employer => Claim?.Employer;

    public string PelraroContactName => Claim?.PelraroContactName;

    public string PelraroContactPhone => Claim?.PelraroContactPhone;

    /// <summary>
    /// A null Claim gives null here, and comparing with true turns that into false, so the rate
    /// section is hidden until a claim with a rate arrives.
    /// </summary>
    public bool ShowCompensationRate => Claim?.HasCompensationRate == true;

    public ClaimsDetailViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        ILetterService letterService,
        LetterViewModel letterViewModel,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _letterService = letterService;
        _letterViewModel = letterViewModel;
        Commands.AddRange(new List<IAsyncRelayCommand>
        {
            OpenLetterCommand,
            ViewPaymentsCommand,
            ViewExpenseHistoryCommand,
            ViewTreatmentPlansCommand,
            ViewLettersCommand,
            SubmitExpenseCommand,
            SendUpdateCommand,
        });
    }

    public override void InitializeViewModel()
    {
        // If Claim has not arrived yet, the null-conditional leaves the label followed by a space
        // and no number.
        Title = $"{GarvorioResources.Claims_ClaimNumberLabel} {Claim?.ClaimNumber}";
        ShowHomeButtons = true;
    }

    [RelayCommand]
    private void DialPhoneNumber(string phoneNumber)
    {
        // Failures from the dialer, such as a device that cannot place calls, are reported through
        // the base error handler and do not escape the command.
        try
        {
            PhoneDialer.Open(phoneNumber);
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
        }
    }

    /// <summary>
    /// Opens the claim's latest compensation rate letter as the letters page opens a letter.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task OpenLetter()
    {
        Letter letter;
        try
        {
            await SetIsSubmitting(true);
            // Only letters whose claim number equals this claim's are kept, and the one with the
            // latest LetterSentDate wins. For example, with two letters for this claim and one for
            // another claim, the later of the two is kept. If no letter matches, the result is
            // null.
            letter = (await _letterService.GetLettersForCompensationRateScreen())
                .Where(l => l.ClaimNumber == Claim.ClaimNumber)
                .OrderByDescending(l => l.LetterSentDate)
                .FirstOrDefault();
        }
        catch (Exception ex)
        {
            OnApplicationErrorOccurred(ex);
            // After a failure the method stops here, so it never tries to open a letter. The
            // finally block still clears the busy flag.
            return;
        }
        finally
        {
            // The busy flag is cleared before the letter is opened, so opening it through
            // LetterViewModel happens outside this view model's busy period.
            await SetIsSubmitting(false);
        }

        // When the claim has no compensation rate letter, nothing opens and no message is shown.
        if (letter != null)
            await _letterViewModel.OpenLetterCommand.ExecuteAsync(letter);
    }

    // Each area opens for this claim.
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task ViewPayments() => SafePushAsync("PaymentsPage", ClaimContext());

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task ViewExpenseHistory() => SafePushAsync("ExpenseSubmissionHistoryPage", ClaimContext());

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task ViewTreatmentPlans() => SafePushAsync("TreatmentPlanPage", ClaimContext());

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task ViewLetters() => SafePushAsync("LettersPage", ClaimContext());

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task SubmitExpense() => SafePushAsync("ExpenseSubmissionSelectClaimNumberPage", ClaimContext());

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private Task SendUpdate() => SafePushAsync("ContactUsSendUpdatePage", ClaimContext());

    /// <summary>
    /// A new dictionary is built on each call, so each push carries whatever Claim holds at that
    /// moment.
    /// </summary>
    private Dictionary<string, object> ClaimContext() => new() { { ClaimContextKey, Claim } };
}
