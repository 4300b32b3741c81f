/*
 * Opens the accident-location page in standalone mode for one of two forms, passing the form code
 * ("C1040" or "C169") as a navigation parameter. The constructor registers both generated commands
 * with the base view model's Commands collection. Whether a command can run is decided by the
 * CanExecute member it names. Each command sets the submitting state before the shell push, hands
 * any exception to OnApplicationErrorOccurred, and clears the submitting state in a finally block.
 */
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.RightToElect;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

public partial class FormsViewModel : BaseViewModel
{
    public FormsViewModel(INavigationService navigationService,
                          IAppInfoHelper appInfoHelper,
                          INetworkCancellationService networkCancellationService,
                          AnalyticsService analyticsService)
    : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        SetupCommands();
    }

    private void SetupCommands()
    {
        // GoToC1040FormCommand and GoToC169FormCommand are generated by the CommunityToolkit
        // [RelayCommand] attribute from the two private methods below, so they exist before this
        // call runs.
        Commands.AddRange(
        [
            GoToC1040FormCommand,
            GoToC169FormCommand,
        ]);
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.Forms_Title;
        ShowHomeButtons = true;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task GoToC1040Form()
    {
        try
        {
            // The submitting flag is raised before navigating and cleared in finally, so it is
            // reset even when the push throws.
            await SetIsSubmitting(true);
            // Both parameter values are strings, so the "standalone" flag is sent as the text
            // "true" rather than a bool.
            await NavigationService.ShellPushAsync<AccidentLocationPage>(
                new Dictionary<string, object>
                    {
                        { "form", "C1040" },
                        { "standalone", "true" },
                    },
                useModalNavigation: false);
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
    private async Task GoToC169Form()
    {
        try
        {
            await SetIsSubmitting(true);
            // Matches GoToC1040Form step for step; only the "form" value differs.
            await NavigationService.ShellPushAsync<AccidentLocationPage>(
                new Dictionary<string, object>
                    {
                        { "form", "C169" },
                        { "standalone", "true" },
                    },
                useModalNavigation: false);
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
}
