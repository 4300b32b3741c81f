/*
 * Fetches the compensation rate letters once in InitializeAsync and keeps them in _letters, then
 * builds Claims with one entry per claim number for the user to pick from. SelectClaim looks up
 * the newest letter of the picked claim and stores it in _selectedLetter. OpenLetter then hands
 * that stored letter to the shared LetterViewModel. Setting SelectedClaim on its own does not
 * change _selectedLetter; only SelectClaim does, so OpenLetter opens the letter found the last
 * time SelectClaim ran.
 */
using System.Collections.ObjectModel;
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
/// The compensation rate of a claim, as its letter tells it: the claims with a compensation rate
/// letter, and the latest letter of the one picked, opened as the letters page opens a letter.
/// </summary>
public partial class CompensationRateViewModel : BaseViewModel
{
    private readonly ILetterService _letterService;
    private readonly LetterViewModel _letterViewModel;

    /// <summary>
    /// Starts empty, so SelectClaim run before loading finishes finds no letter and does not throw.
    /// </summary>
    private IList<Letter> _letters = new List<Letter>();
    /// <summary>
    /// Null until SelectClaim finds a letter. OpenLetter does nothing while it is null.
    /// </summary>
    private Letter _selectedLetter;

    public ObservableCollection<Claim> Claims { get; } = new();

    [ObservableProperty]
    private Claim selectedClaim;

    public CompensationRateViewModel(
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
        Commands.AddRange(new List<IAsyncRelayCommand> { OpenLetterCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.CompensationRate_Title;
        ShowHomeButtons = true;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            _letters = await _letterService.GetLettersForCompensationRateScreen();
            Claims.Clear();
            // Grouping keeps the first letter of each claim number, in the order the service
            // returned them. For example, letters for claims A, A and B give two entries, and each
            // entry's accident date comes from the first letter in its group. The Claim objects
            // built here hold only the number and the accident date.
            foreach (var letter in _letters.GroupBy(l => l.ClaimNumber).Select(g => g.First()))
                Claims.Add(new Claim { ClaimNumber = letter.ClaimNumber, AccidentDate = letter.DateOfAccident });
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

    [RelayCommand]
    private void SelectClaim()
    {
        // With no claim picked, the number compared is null. Among the matches, the letter with
        // the latest LetterSentDate is kept, and null is kept when there is no match.
        _selectedLetter = _letters
            .Where(l => l.ClaimNumber == SelectedClaim?.ClaimNumber)
            .OrderByDescending(l => l.LetterSentDate)
            .FirstOrDefault();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task OpenLetter()
    {
        if (_selectedLetter != null)
            await _letterViewModel.OpenLetterCommand.ExecuteAsync(_selectedLetter);
    }
}
