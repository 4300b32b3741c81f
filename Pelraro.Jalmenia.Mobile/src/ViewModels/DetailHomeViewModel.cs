/*
 * Drives the home page. InitializeAsync loads the dashboard, the claims, the profile when none is
 * cached, the last letter date, the count of treatment plans and the modified work eligibility. It
 * then refills the claims and splits action notifications into required and dismissable cards.
 * ToActionItem maps a notification type to a card's texts and route, and GoToAction and
 * RemoveRequiredAction act on a card's notification through the notification service. The menu
 * commands push fixed routes. The Has and Show flags read collection counts and are raised by hand
 * after the collections change.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.DependencyInjection;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Models;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels;

/// <summary>
/// The home page: the user's claims, the actions the user is asked to take (required ones, and
/// others the user may remove), and the way to each area of the app.
/// </summary>
public partial class DetailHomeViewModel : BaseViewModel
{
    private readonly IDashboardService _dashboardService;
    private readonly INotificationService _notificationService;
    private readonly IAccountService _accountService;
    private readonly ITreatmentPlanService _treatmentPlanService;
    private readonly ILetterService _letterService;
    private readonly IReturnToWorkService _returnToWorkService;

    /// <summary>
    /// The collections are created once, then cleared and refilled on each load, so the bindings to
    /// them stay on the same objects.
    /// </summary>
    public ObservableCollection<DashboardClaimItem> Claims { get; } = new();

    public ObservableCollection<ActionItem> RequiredActions { get; } = new();

    public ObservableCollection<ActionItem> DismissableActions { get; } = new();

    /// <summary>
    /// These flags are computed from Count and raise nothing of their own. Each method that changes
    /// a collection raises them afterwards.
    /// </summary>
    public bool ShowClaimsCarousel => Claims.Count > 0;

    public bool HasRequiredActions => RequiredActions.Count > 0;

    public bool HasDismissableActions => DismissableActions.Count > 0;

    [ObservableProperty]
    private bool isRequiredActionsExpanded = true;

    [ObservableProperty]
    private bool isVerifiedUser;

    [ObservableProperty]
    private bool isReturnToWorkVisible;

    [ObservableProperty]
    private string lettersSubLabel;

    [ObservableProperty]
    private string treatmentPlanSubLabel;

    public double VerticalMenuButtonHeight => 110;

    /// <summary>
    /// Parameterless constructor that resolves each service from Ioc.Default; GetRequiredService
    /// throws if one isn't registered.
    /// </summary>
    public DetailHomeViewModel()
        : this(
            Ioc.Default.GetRequiredService<INavigationService>(),
            Ioc.Default.GetRequiredService<IAppInfoHelper>(),
            Ioc.Default.GetRequiredService<INetworkCancellationService>(),
            Ioc.Default.GetRequiredService<IDashboardService>(),
            Ioc.Default.GetRequiredService<INotificationService>(),
            Ioc.Default.GetRequiredService<IAccountService>(),
            Ioc.Default.GetRequiredService<ITreatmentPlanService>(),
            Ioc.Default.GetRequiredService<ILetterService>(),
            Ioc.Default.GetRequiredService<IReturnToWorkService>(),
            Ioc.Default.GetRequiredService<AnalyticsService>())
    {
    }

    public DetailHomeViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IDashboardService dashboardService,
        INotificationService notificationService,
        IAccountService accountService,
        ITreatmentPlanService treatmentPlanService,
        ILetterService letterService,
        IReturnToWorkService returnToWorkService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
    {
        _dashboardService = dashboardService;
        _notificationService = notificationService;
        _accountService = accountService;
        _treatmentPlanService = treatmentPlanService;
        _letterService = letterService;
        _returnToWorkService = returnToWorkService;
        // Adds the two generated async commands to the base class's Commands list. Both use
        // CanExecute as their can-execute check.
        Commands.AddRange(new List<IAsyncRelayCommand> { GoToActionCommand, RemoveRequiredActionCommand });
    }

    /// <summary>
    /// Sets only the title and the home button flag; the data is loaded by InitializeAsync, not
    /// here.
    /// </summary>
    public override void InitializeViewModel()
    {
        Title = GarvorioResources.Home_Title;
        ShowHomeButtons = true;
    }

    public override async Task InitializeAsync(object parameter)
    {
        try
        {
            // The submitting flag is set before the calls and cleared in finally, whether or not a
            // call throws.
            await SetIsSubmitting(true);
            // The calls run one after another. An exception at any point skips every later step,
            // including the notifications at the end, and goes to OnApplicationErrorOccurred.
            var dashboard = await _dashboardService.GetDashboard();
            var claims = await _dashboardService.GetDashboardClaims();
            // ??= asks the account service only when CurrentUser has no profile yet.
            CurrentUser.UserProfile ??= (await _accountService.GetUserProfile()).UserProfile;

            // The dashboard flag marks an unverified user, so it is negated. The chained
            // assignment stores the same value on CurrentUser and on IsVerifiedUser.
            IsVerifiedUser = CurrentUser.IsVerified = !dashboard.GetFlag(DashboardConstants.IsUnverifiedUser);
            // A missing unread count becomes 0.
            UnreadAnnouncementsViewModel.GetInstance().UnreadCount = dashboard.NonViewedNotificationCount ?? 0;

            // Cleared before refilling, so a second load doesn't duplicate claims. A null claims
            // list gives an empty carousel.
            Claims.Clear();
            foreach (var claim in claims.DashboardClaims ?? new List<DashboardClaim>())
                Claims.Add(new DashboardClaimItem(claim));

            RequiredActions.Clear();
            DismissableActions.Clear();
            // Notifications that ToActionItem can't map are skipped. ActionCode.ReqAction sends a
            // card to RequiredActions and any other code sends it to DismissableActions. For
            // example, an unmapped type with ReqAction adds nothing, while a ConfirmAddress with
            // another code adds a dismissable card.
            foreach (var notification in dashboard.ActionRequiredList ?? new List<Notification>())
            {
                var item = ToActionItem(notification);
                if (item == null)
                    continue;
                if (notification.ActionCode == ActionCode.ReqAction)
                    RequiredActions.Add(item);
                else
                    DismissableActions.Add(item);
            }
            var lastLetterDate = await _letterService.GetLastLetterDate();
            // No last letter date gives a null sub-label. Otherwise it is the resource text, a
            // colon and the date as full month name, day and four-digit year.
            LettersSubLabel = lastLetterDate.HasValue ? $"{GarvorioResources.Dashboard_LastLetterText}: {lastLetterDate:MMMM d, yyyy}" : null;
            TreatmentPlanSubLabel = string.Format(GarvorioResources.TreatmentPlans_ActiveCountSubLabel, await _treatmentPlanService.GetTreatmentPlansCount());
            IsReturnToWorkVisible = await _returnToWorkService.IsEligibleForModifiedWork();
            // Raised here because adding to the collections doesn't raise these computed flags.
            OnPropertyChanged(nameof(ShowClaimsCarousel));
            OnPropertyChanged(nameof(HasRequiredActions));
            OnPropertyChanged(nameof(HasDismissableActions));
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
    /// The card of an action notification: its texts and the page (route) that takes the action.
    /// Notifications that ask for nothing give no card.
    /// </summary>
    public static ActionItem ToActionItem(Notification notification)
    {
        // Both right-to-elect codes share one card. Only the right-to-elect and confirm address
        // cards set RemoveOptionVisible; the rest keep the default. UpdateInjury alone adds a
        // second paragraph, and any other type gives null, which InitializeAsync skips. ActionPath
        // is the route GoToAction pushes.
        var item = notification.NotificationTypeCode switch
        {
            NotificationTypeCode.RightToElectC1040 or NotificationTypeCode.RightToElectC169 => new ActionItem
            {
                ActionTitle = GarvorioResources.Dashboard_RightToElect_ActionTitle,
                ActionDetails = GarvorioResources.Dashboard_RightToElect_ActionDetail,
                ActionButtonText = GarvorioResources.Dashboard_RightToElect_ButtonText,
                ActionPath = "ExtractPage",
                RemoveOptionVisible = true,
            },
            NotificationTypeCode.DraftInjuryReport => new ActionItem
            {
                ActionTitle = GarvorioResources.Dashboard_ContinueDraft_ActionTitle,
                ActionDetails = GarvorioResources.Dashboard_ContinueDraft_ActionDetail,
                ActionButtonText = GarvorioResources.Dashboard_ContinueDraft_ButtonText,
                ActionPath = "InjuryReportSelectClaimNumberPage",
            },
            NotificationTypeCode.UnverifiedUser => new ActionItem
            {
                ActionTitle = GarvorioResources.Dashboard_VerifyAccount_ActionTitle,
                ActionDetails = GarvorioResources.Dashboard_VerifyAccount_ActionDetail,
                ActionButtonText = GarvorioResources.Dashboard_VerifyAccount_ButtonText,
                ActionPath = "AccountVerificationPage",
            },
            NotificationTypeCode.EmailVerification => new ActionItem
            {
                ActionTitle = GarvorioResources.Dashboard_UpdateEmail_ActionTitle,
                ActionDetails = GarvorioResources.Dashboard_UpdateEmail_ActionText,
                ActionButtonText = GarvorioResources.Dashboard_UpdateEmail_ButtonText,
                ActionPath = "UserProfileUpdateEmailPage",
            },
            NotificationTypeCode.ConfirmAddress => new ActionItem
            {
                ActionTitle = GarvorioResources.Dashboard_ConfirmAddress_ActionTitle,
                ActionDetails = GarvorioResources.Dashboard_ConfirmAddress_ActionDetail,
                ActionButtonText = GarvorioResources.Dashboard_ConfirmAddress_ActionButtonText,
                ActionPath = "ConfirmAddressPage",
                RemoveOptionVisible = true,
            },
            NotificationTypeCode.MedicalAssessment => new ActionItem
            {
                ActionTitle = GarvorioResources.Dashboard_MedicalAssessment_ActionTitle,
                ActionDetails = GarvorioResources.Dashboard_GoToMedicalAssessment_ActionDetail,
                ActionButtonText = GarvorioResources.Dashboard_GoToYourMedicalAssessment_ActionButtonText,
                ActionPath = "MedicalAssessmentPage",
            },
            NotificationTypeCode.ReturnToWorkQues => new ActionItem
            {
                ActionTitle = GarvorioResources.Dashboard_GoToReturnToWork_ActionTitle,
                ActionDetails = GarvorioResources.Dashboard_GoToReturnToWork_ActionDetail,
                ActionButtonText = GarvorioResources.Dashboard_GoToQuestionnaire_ActionButtonText,
                ActionPath = "ModifiedWorkPage",
            },
            NotificationTypeCode.UpdateInjury => new ActionItem
            {
                ActionTitle = GarvorioResources.Dashboard_MissingInjury_ActionTitle,
                ActionDetails = GarvorioResources.Dashboard_GoToMissingInjury_ActionDetail,
                ActionButtonText = GarvorioResources.Dashboard_GoToMissingInjury_ActionButtonText,
                ActionPath = "InjuryReportAddEditInjuryDetailInfoPage",
                SecondParagraphTitle = GarvorioResources.Dashboard_MissingInjury_SecondParagraphTitle,
                SecondParagraphDetails = GarvorioResources.Dashboard_GoToMissingInjury_SecondParagraphDetail,
            },
            _ => null,
        };
        // The notification is attached so the commands can use its id and hand it to the target
        // page.
        if (item != null)
            item.Notification = notification;
        return item;
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task GoToAction(ActionItem item)
    {
        // Marks the notification read before navigating, then passes it to the page under the key
        // "Notification".
        await _notificationService.SetNotificationReadStatus(item.Notification.NotificationId);
        await SafePushAsync(item.ActionPath, new Dictionary<string, object> { { nameof(Notification), item.Notification } });
    }

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task RemoveRequiredAction(ActionItem item)
    {
        // Nothing is removed unless the user confirms the alert shown on the current page.
        var confirmed = await NavigationService.CurrentPage().DisplayAlert(
            GarvorioResources.Dashboard_RemoveConfirmationTitle,
            GarvorioResources.Dashboard_RemoveConfirmationText,
            GarvorioResources.Dashboard_RemoveConfirmationPositive,
            GarvorioResources.Dashboard_RemoveConfirmationNegative);
        if (!confirmed)
            return;

        try
        {
            await SetIsSubmitting(true);
            // The server delete runs first; if it throws, the card stays and the error is
            // reported. The card is then removed from both collections, since either may hold it,
            // and Remove on the other one does nothing.
            await _notificationService.DeleteNotification(item.Notification.NotificationId);
            RequiredActions.Remove(item);
            DismissableActions.Remove(item);
            OnPropertyChanged(nameof(HasRequiredActions));
            OnPropertyChanged(nameof(HasDismissableActions));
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

    // The home page's menu: each leads to its area's page.
    [RelayCommand]
    private Task InjuryReport() => SafePushAsync("InjuryReportSelectClaimNumberPage");

    [RelayCommand]
    private Task GoToFindProvider() => SafePushAsync("FindProviderLandingPage");

    [RelayCommand]
    private Task Expense() => SafePushAsync("ExpenseSubmissionSelectClaimNumberPage");

    [RelayCommand]
    private Task GoToClaims() => SafePushAsync("ClaimsPage");

    [RelayCommand]
    private Task GoToLetters() => SafePushAsync("LettersPage");

    [RelayCommand]
    private Task TreatmentPlans() => SafePushAsync("TreatmentPlanPage");

    [RelayCommand]
    private Task ModifiedWork() => SafePushAsync("ModifiedWorkPage");

    [RelayCommand]
    private Task Forms() => SafePushAsync("FormsPage");

    /// <summary>
    /// The tapped claim reaches the details page under the key "Claim".
    /// </summary>
    [RelayCommand]
    private Task ClaimCarousel(Claim claim) => SafePushAsync("ClaimsDetailPage", new Dictionary<string, object> { { nameof(Claim), claim } });
}
