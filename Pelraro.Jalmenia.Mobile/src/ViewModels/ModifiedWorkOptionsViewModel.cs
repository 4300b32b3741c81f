/*
 * Lets the user pick modified work options from a server-supplied list, optionally add free text,
 * and send them, or postpone the question. InitializeAsync wraps each fetched option in a
 * ModifiedWorkOptionItem whose IsSelected the view toggles. Submit gathers the selected items and
 * the trimmed other text into one SubmitModifiedWorkRequest. Submit and RemindMeLater each return
 * to the home page only after their service call succeeds; any failure goes to
 * OnApplicationErrorOccurred and leaves the user on the page.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// One modified work option of the questionnaire and whether the user chose it.
/// </summary>
public partial class ModifiedWorkOptionItem : ObservableObject
{
    /// <summary>
    /// The option as received from the service; it is sent back unchanged when the item is
    /// selected.
    /// </summary>
    public ModifiedWorkOption Option { get; set; }

    [ObservableProperty]
    private bool isSelected;
}

/// <summary>
/// The questionnaire of modified work options: the user chooses the options they could do, or
/// describes another, and submits; or asks to be reminded later while the server allows it.
/// </summary>
public partial class ModifiedWorkOptionsViewModel : BaseViewModel
{
    private readonly IReturnToWorkService _returnToWorkService;

    public ObservableCollection<ModifiedWorkOptionItem> Options { get; } = new();

    [ObservableProperty]
    private bool isOtherChecked;

    [ObservableProperty]
    private string otherModifiedWorkOption;

    [ObservableProperty]
    private bool showSelectOptionErrorMessage;

    /// <summary>
    /// Comes from the server at load time and keeps its previous value if loading fails before it
    /// is read.
    /// </summary>
    [ObservableProperty]
    private bool canRemindMeLater;

    public ModifiedWorkOptionsViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IReturnToWorkService returnToWorkService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _returnToWorkService = returnToWorkService;
        // Registers Submit and RemindMeLater, both guarded by the base CanExecute, in the base
        // class's Commands list.
        Commands.AddRange(new List<IAsyncRelayCommand> { SubmitCommand, RemindMeLaterCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.ReturnToWork_Title;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            await SetIsSubmitting(true);
            // Cleared first so a repeated initialization does not append the options a second
            // time.
            Options.Clear();
            foreach (var option in await _returnToWorkService.GetModifiedWorkOptions())
                Options.Add(new ModifiedWorkOptionItem { Option = option });
            // Asked after the options, so a failure while loading the options leaves
            // CanRemindMeLater at its previous value.
            CanRemindMeLater = await _returnToWorkService.CanUserRemindMeLater();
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

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Submit()
    {
        var chosen = Options.Where(o => o.IsSelected).Select(o => o.Option).ToList();
        // Whitespace-only text trims to empty and counts as no text; when the box is unchecked the
        // text is ignored and null is sent.
        var other = IsOtherChecked ? OtherModifiedWorkOption?.Trim() : null;
        // The error shows only when nothing at all is given. For example, no option selected and
        // Other checked with three spaces gives an empty list and empty text, so the message shows
        // and no request is made. A later valid attempt hides it again.
        ShowSelectOptionErrorMessage = chosen.Count == 0 && string.IsNullOrEmpty(other);
        if (ShowSelectOptionErrorMessage)
            return;

        try
        {
            await SetIsSubmitting(true);
            // A false result is turned into an exception so it reaches the same error handler as a
            // network failure, and the page does not navigate home.
            if (!await _returnToWorkService.SubmitModifiedWorkOptions(new SubmitModifiedWorkRequest { ModifiedWorkOptions = chosen, OtherModifiedWorkOption = other }))
                throw new InvalidOperationException("The modified work options were not accepted.");
            // Navigation happens only after the server has accepted the answers.
            await NavigationService.ShellPushRootAsync<DetailHomePage>();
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

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task RemindMeLater()
    {
        try
        {
            await SetIsSubmitting(true);
            // If this call throws, navigation is skipped and the user stays on the questionnaire.
            await _returnToWorkService.RemindMeLater();
            await NavigationService.ShellPushRootAsync<DetailHomePage>();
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
    private Task Cancel() => NavigationService.ShellPopAsync();
}
