/*
 * Steps through a fixed list of four welcome slides and offers sign-in or account creation.
 * SlideIndex is the only state: changing it raises notifications for the title, content and
 * last-slide flags, which all read Slides at that index. Next advances it and stops at the last
 * slide. CreateAccount runs SignIn first, so the login page becomes the shell root, then pushes
 * claim verification over it.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.Mobile.Views.AccountRegistration;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// The welcome pages shown on first run: a few slides, one at a time, then sign-in.
/// </summary>
public partial class WelcomeViewModel : BaseViewModel
{
    /// <summary>
    /// Array order is display order; IsLastSlide derives from Length, so adding or removing a tuple
    /// needs no other change.
    /// </summary>
    private static readonly (string Title, string Content)[] Slides =
    {
        (GarvorioResources.WelcomeScreen_WelcomeSlideTitle, GarvorioResources.WelcomeScreen_WelcomeSlideContent),
        (GarvorioResources.WelcomeScreen_ClaimsSlideTitle, GarvorioResources.WelcomeScreen_ClaimsSlideContent),
        (GarvorioResources.WelcomeScreen_ReportAnInjuryTitle, GarvorioResources.WelcomeScreen_ReportAnInjuryContent),
        (GarvorioResources.WelcomeScreen_SubmitExpenseTitle, GarvorioResources.WelcomeScreen_SubmitExpenseContent),
    };

    /// <summary>
    /// Starts at 0, the first slide; the generated SlideIndex property notifies the four computed
    /// properties below so their bindings refresh together.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SlideTitle), nameof(SlideContent), nameof(IsLastSlide), nameof(IsNotLastSlide))]
    private int slideIndex;

    public string SlideTitle => Slides[SlideIndex].Title;

    public string SlideContent => Slides[SlideIndex].Content;

    public bool IsLastSlide => SlideIndex == Slides.Length - 1;

    public bool IsNotLastSlide => !IsLastSlide;

    public WelcomeViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        // Adds the two navigating commands to the base Commands list; NextCommand is not among
        // them.
        Commands.AddRange(new List<IAsyncRelayCommand> { SignInCommand, CreateAccountCommand });
    }

    public override void InitializeViewModel()
    {
        Title = GarvorioResources.WelcomeScreen_WelcomeSlideTitle;
    }

    [RelayCommand]
    private void Next()
    {
        // Keeps SlideIndex within 0 to 3: with four slides, at index 3 Next does nothing rather
        // than index past the array.
        if (!IsLastSlide)
            SlideIndex++;
    }

    /// <summary>
    /// Registration starts over the sign-in page, where it returns when done.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task CreateAccount()
    {
        await SignIn();
        await SafePushAsync<ClaimVerificationPage>();
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task SignIn()
    {
        try
        {
            await SetIsSubmitting(true);
            await NavigationService.ShellPushRootAsync<LoginPage>();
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
