/*
 * Builds the app's dependency container and its Shell route table in one pass. Services are
 * singletons, so each lives for the app's lifetime and every page shares it. AddPage registers
 * pages and view models as transients, made fresh on each resolution, and registers each non-root
 * page as a Shell route named after its type. After Build, CommunityToolkit.Mvvm's Ioc.Default
 * gets the same provider, so lookups through it return the same singletons.
 */
using CommunityToolkit.Maui;
using CommunityToolkit.Mvvm.DependencyInjection;
using Pelraro.Common.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Services;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.ViewModels.Provider;
using Pelraro.Jalmenia.Mobile.ViewModels.AccountRegistration;
using Pelraro.Jalmenia.Mobile.ViewModels.RightToElect;
using Pelraro.Jalmenia.Mobile.ViewModels.T5;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.Mobile.Views.Provider;
using Pelraro.Jalmenia.Mobile.Views.AccountRegistration;
using Pelraro.Jalmenia.Mobile.ViewModels.ContactUs;
using Pelraro.Jalmenia.Mobile.Views.ContactUs;
using Pelraro.Jalmenia.Mobile.Views.RightToElect;
using Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;
using Pelraro.Jalmenia.Mobile.Views.UserProfile;
using Pelraro.Jalmenia.Mobile.Views.T5;
using Pelraro.Jalmenia.Mobile.ViewModels.Eft;
using Pelraro.Jalmenia.Mobile.Views.Eft;
using Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.ViewModels.ExpenseSubmission.AddEditExpense;
using Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission;
using Pelraro.Jalmenia.Mobile.Views.ExpenseSubmission.AddEditExpense;
using Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport;
using Pelraro.Jalmenia.Mobile.Views.InjuryReport;
using Pelraro.Jalmenia.Mobile.Views.Welcome;

namespace Pelraro.Jalmenia.Mobile;

/// <summary>
/// The app's start: builds the MauiApp with App and every service, view model and page the app
/// resolves.
/// </summary>
public static class MauiProgram
{
    /// <summary>
    /// Besides filling the builder, this writes each non-root page's route into the static Routing
    /// table, so those routes exist as soon as the method has run, before the shell first
    /// navigates.
    /// </summary>
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        // App becomes the application class; UseMauiCommunityToolkit sets up the toolkit whose
        // popups MultiAlert shows.
        builder
            .UseMauiApp<App>()
            .UseMauiCommunityToolkit()
            .RegisterCommonHandlers();

        // Services
        builder.Services.AddSingleton<ISystemService, SystemService>();
        // Each interface maps to one class for the app's lifetime. A service's constructor
        // dependencies are resolved from these registrations when it is first requested, so their
        // order here does not matter. If the same interface were registered twice, the later one
        // would win for single resolution.
        builder.Services.AddSingleton<IAccountService, AccountService>();
        builder.Services.AddSingleton<ISystemMaintenanceService, SystemMaintenanceService>();
        builder.Services.AddSingleton<IDashboardService, DashboardService>();
        builder.Services.AddSingleton<INotificationService, NotificationService>();
        builder.Services.AddSingleton<IProviderService, ProviderService>();
        builder.Services.AddSingleton<IRegistrationService, RegistrationService>();
        builder.Services.AddSingleton<IEmailService, EmailService>();
        builder.Services.AddSingleton<ISystemEventService, SystemEventService>();
        builder.Services.AddSingleton<IUserPreferenceService, UserPreferenceService>();
        builder.Services.AddSingleton<IPaymentService, PaymentService>();
        builder.Services.AddSingleton<ITaxService, TaxService>();
        builder.Services.AddSingleton<IDirectDepositService, DirectDepositService>();
        builder.Services.AddSingleton<IExpenseService, ExpenseService>();
        builder.Services.AddSingleton<IInjuryReportService, InjuryReportService>();
        builder.Services.AddSingleton<IFormsService, FormsService>();
        builder.Services.AddSingleton<INavigationService, NavigationService>();
        // The helper is a singleton, but its id lives in Preferences, so the id survives restarts
        // no matter which instance reads it.
        builder.Services.AddSingleton<IAppInfoHelper, AppInfoHelper>();
        builder.Services.AddSingleton<INetworkCancellationService, NetworkCancellationService>();
        builder.Services.AddSingleton<IConnectivityService, ConnectivityService>();
        // MultiAlert keeps no fields and reads Shell.Current on each call, so one instance serves
        // every page.
        builder.Services.AddSingleton<IMultiAlert, MultiAlert>();
        // PushHelper gets the IAppInfoHelper registered above through its constructor, so it
        // stores the same installation id.
        builder.Services.AddSingleton<IPushHelper, PushHelper>();
        // Registered under its class only, so it must be requested as AnalyticsService, not
        // through an interface.
        builder.Services.AddSingleton<AnalyticsService>();
        builder.Services.AddSingleton<ITreatmentPlanService, TreatmentPlanService>();
        builder.Services.AddSingleton<IReturnToWorkService, ReturnToWorkService>();
        builder.Services.AddSingleton<IPolicyConsultationService, PolicyConsultationService>();
        builder.Services.AddSingleton<ICommunicationSupportService, CommunicationSupportService>();
        builder.Services.AddSingleton<IClaimService, ClaimService>();
        builder.Services.AddSingleton<ILetterService, LetterService>();
        builder.Services.AddSingleton<IFileService, FileService>();
        builder.Services.AddSingleton<IPDFViewerService, PDFViewerService>();

        // View models and their pages; each page's route is its type name. The shell's root pages
        // are shell contents of that name (NavigationService.ShellPushRootAsync), so a pushed
        // route of the same name would make routes ambiguous.
        builder.Services.AddSingleton<ShellViewModel>();
        // Because page view models are transient, a view model's state is gone once its page is
        // left. State that must span several pages, like the injury report kept in
        // InjuryReportHelper.Instance, has to live outside them.
        builder.AddPage<WelcomePage, WelcomeViewModel>();
        // isRoot keeps LoginPage out of Routing while still putting it and its view model in the
        // container.
        builder.AddPage<LoginPage, LoginViewModel>(isRoot: true);
        builder.AddPage<ForgotPasswordPage, ForgotPasswordViewModel>();
        builder.AddPage<LoginHelpPage, LoginHelpViewModel>();
        // DetailHomePage is the other root page. Any further page passed isRoot: true gets no
        // route, so it needs a matching shell content to be reached.
        builder.AddPage<DetailHomePage, DetailHomeViewModel>(isRoot: true);
        builder.AddPage<NotificationsPage, NotificationsViewModel>();
        builder.AddPage<FindProviderLandingPage, FindProviderLandingViewModel>();
        builder.AddPage<ProviderSearchPage, ProviderSearchViewModel>();
        builder.AddPage<ClaimVerificationPage, ClaimVerificationViewModel>();
        builder.AddPage<ClaimVerificationDobPage, ClaimVerificationDobViewModel>();
        builder.AddPage<CredentialSetupPage, CredentialSetupViewModel>();
        builder.AddPage<ConfirmTermsConditionsPage, ConfirmTermsConditionsViewModel>();
        builder.AddPage<NoClaimSetupPage, NoClaimSetupViewModel>();
        builder.AddPage<AccountVerificationPage, AccountVerificationViewModel>();
        builder.AddPage<ContactUsLandingPage, ContactUsLandingViewModel>();
        builder.AddPage<ContactUsSendUpdatePage, ContactUsSendUpdateViewModel>();
        builder.AddPage<ContactUsTechnicalIssuesPage, ContactUsTechnicalIssuesViewModel>();
        builder.AddPage<UpdateUsMedicalTreatmentUpdatePage, UpdateUsMedicalTreatmentUpdateViewModel>();
        builder.AddPage<UpdateUsMileageRequestPage, UpdateUsMileageRequestViewModel>();
        builder.AddPage<UpdateUsModifiedWorkPage, UpdateUsModifiedWorkViewModel>();
        builder.AddPage<UpdateUsOtherPage, UpdateUsOtherViewModel>();
        builder.AddPage<UpdateUsReturnToWorkPage, UpdateUsReturnToWorkViewModel>();
        // TreatmentPlanPage is built with its TreatmentPlanViewModel; TreatmentPlanListViewModel is
        // each plan's card, made by the view model, and is not registered.
        builder.AddPage<TreatmentPlanPage, TreatmentPlanViewModel>();
        builder.AddPage<PhysioTreatmentPlanPage, PhysioTreatmentPlanViewModel>();
        builder.AddPage<ModifiedWorkPage, ModifiedWorkViewModel>();
        builder.AddPage<ModifiedWorkOptionsPage, ModifiedWorkOptionsViewModel>();
        builder.AddPage<ResourcesPage, ResourcesViewModel>();
        builder.AddPage<CommitmentPage, CommitmentViewModel>();
        builder.AddPage<PolicyConsultationPage, PolicyConsultationViewModel>();
        builder.AddPage<VideoListPage, VideoListViewModel>();
        builder.AddPage<TermsAndConditionPage, TermsAndConditionViewModel>();
        builder.AddPage<AboutPage, AboutViewModel>();
        builder.AddPage<MedicalAssessmentPage, MedicalAssessmentViewModel>();
        builder.AddPage<GeneralContactPage, GeneralContactViewModel>();
        builder.AddPage<PaymentsPage, PaymentsViewModel>();
        builder.AddPage<CompensationRatePage, CompensationRateViewModel>();
        builder.AddPage<ConfirmAddressPage, ConfirmAddressViewModel>();
        builder.AddPage<SelectionConfirmationPage, SelectionConfirmationViewModel>();
        builder.AddPage<ClaimsPage, ClaimsViewModel>();
        builder.AddPage<ClaimsDetailPage, ClaimsDetailViewModel>();
        // The route comes from the page type alone, so it is LettersPage even though the view
        // model is LetterViewModel.
        builder.AddPage<LettersPage, LetterViewModel>();
        builder.AddPage<FormsPage, FormsViewModel>();
        builder.AddPage<AccidentLocationPage, AccidentLocationViewModel>();
        builder.AddPage<UserAccountPage, UserAccountViewModel>();
        builder.AddPage<UserProfileLandingPage, UserProfileLandingViewModel>();
        builder.AddPage<UserProfileAddEditPhonePage, UserProfileAddEditPhoneViewModel>();
        builder.AddPage<UserProfileUpdateAddressPage, UserProfileUpdateAddressViewModel>();
        builder.AddPage<UserProfileAddressValidationPage, UserProfileAddressValidationViewModel>();
        builder.AddPage<UserProfileUpdateEmailPage, UserProfileUpdateEmailViewModel>();
        builder.AddPage<UserProfileUpdatePasswordPage, UserProfileUpdatePasswordViewModel>();
        builder.AddPage<UserProfileDeleteAccountPage, UserProfileDeleteAccountViewModel>();
        builder.AddPage<UserProfileDeleteAccountConfirmationPage, UserProfileDeleteAccountConfirmationViewModel>();
        builder.AddPage<ExtractPage, ExtractViewModel>();
        builder.AddPage<AddressMismatchPage, AddressMismatchViewModel>();
        builder.AddPage<SignaturePage, SignatureViewModel>();
        builder.AddPage<UnverifiedUserPage, UnverifiedUserViewModel>();
        builder.AddPage<EftDetailsPage, EftDetailsViewModel>();
        builder.AddPage<EftTermsAndConditionsPage, EftTermsAndConditionsViewModel>();
        builder.AddPage<EftApplicationPage, EftApplicationViewModel>();
        // The injury-report pairs keep the InjuryReportXPage and InjuryReportXViewModel naming
        // that InjuryReportHelper.PageRoute turns into a route, so renaming one side of a pair
        // breaks that lookup.
        builder.AddPage<InjuryReportSelectClaimNumberPage, InjuryReportSelectClaimNumberViewModel>();
        builder.AddPage<InjuryReportSelectDatePage, InjuryReportSelectDateViewModel>();
        builder.AddPage<InjuryReportWasMotorVehicleAccidentPage, InjuryReportWasMotorVehicleAccidentViewModel>();
        builder.AddPage<InjuryReportAccidentHappenOutsideAlbertaPage, InjuryReportAccidentHappenOutsideAlbertaViewModel>();
        builder.AddPage<InjuryReportLivingOutsideAlbertaPage, InjuryReportLivingOutsideAlbertaViewModel>();
        builder.AddPage<InjuryReportPhysicalInjuryPage, InjuryReportPhysicalInjuryViewModel>();
        builder.AddPage<InjuryReportAddEditInjuryDetailInfoPage, InjuryReportAddEditInjuryDetailInfoViewModel>();
        builder.AddPage<InjuryReportMentalHealthConcernsPage, InjuryReportMentalHealthConcernsViewModel>();
        builder.AddPage<InjuryReportAreYouReceivingTreatmentPage, InjuryReportAreYouReceivingTreatmentViewModel>();
        builder.AddPage<InjuryReportAddEditEmployerPage, InjuryReportAddEditEmployerViewModel>();
        builder.AddPage<InjuryReportHaveYouMissedWorkPage, InjuryReportHaveYouMissedWorkViewModel>();
        builder.AddPage<InjuryReportDateFirstMissedWorkPage, InjuryReportDateFirstMissedWorkViewModel>();
        builder.AddPage<InjuryReportHaveYouReturnedToWorkPage, InjuryReportHaveYouReturnedToWorkViewModel>();
        builder.AddPage<InjuryReportDateReturnedToWorkPage, InjuryReportDateReturnedToWorkViewModel>();
        builder.AddPage<InjuryReportCurrentWorkDutiesPage, InjuryReportCurrentWorkDutiesViewModel>();
        builder.AddPage<InjuryReportExpectedBackToWorkPage, InjuryReportExpectedBackToWorkViewModel>();
        builder.AddPage<InjuryReportAreYouReceivingFullPayPage, InjuryReportAreYouReceivingFullPayViewModel>();
        builder.AddPage<InjuryReportTellUsYourEarningsEmploymentPage, InjuryReportTellUsYourEarningsEmploymentViewModel>();
        builder.AddPage<InjuryReportOtherEmployerPage, InjuryReportOtherEmployerViewModel>();
        builder.AddPage<InjuryReportEmploymentDetailsPage, InjuryReportEmploymentDetailsViewModel>();
        builder.AddPage<InjuryReportSinPage, InjuryReportSinViewModel>();
        builder.AddPage<InjuryReportAreYouSelfEmployedPage, InjuryReportAreYouSelfEmployedViewModel>();
        builder.AddPage<InjuryReportDoYouHavePersonalCoveragePage, InjuryReportDoYouHavePersonalCoverageViewModel>();
        builder.AddPage<InjuryReportDutyToCooperatePage, InjuryReportDutyToCooperateViewModel>();
        // This page is registered without a view model, so it is added as a transient page
        // directly, and its route is added by hand the same way AddPage does it.
        builder.Services.AddTransient<NetworkDataPage>();
        Routing.RegisterRoute(nameof(NetworkDataPage), typeof(NetworkDataPage));
        builder.AddPage<ExpenseSubmissionSelectClaimNumberPage, ExpenseSubmissionSelectClaimNumberViewModel>();
        builder.AddPage<ExpenseSubmissionTermsAndConditionsPage, ExpenseSubmissionTermsAndConditionsViewModel>();
        builder.AddPage<ExpenseSubmissionExpenseTypePage, ExpenseSubmissionExpenseTypeViewModel>();
        builder.AddPage<ExpenseSubmissionAddEditOtherPage, ExpenseSubmissionAddEditOtherViewModel>();
        builder.AddPage<ExpenseSubmissionAddEditParkingPage, ExpenseSubmissionAddEditParkingViewModel>();
        builder.AddPage<ExpenseSubmissionAddEditPrescriptionPage, ExpenseSubmissionAddEditPrescriptionViewModel>();
        builder.AddPage<ExpenseSubmissionAddEditTaxiPage, ExpenseSubmissionAddEditTaxiViewModel>();
        builder.AddPage<ExpenseSubmissionReviewPage, ExpenseSubmissionReviewViewModel>();
        builder.AddPage<ExpenseSubmissionHistoryPage, ExpenseSubmissionHistoryViewModel>();
        // Same pattern as NetworkDataPage: a page with no view model, routed by its type name.
        builder.Services.AddTransient<ExpenseSubmissionEducationPage>();
        Routing.RegisterRoute(nameof(ExpenseSubmissionEducationPage), typeof(ExpenseSubmissionEducationPage));

        // Every registration must come before this call, because the provider is created from the
        // service collection as it stands here.
        var app = builder.Build();
        // Ioc.Default accepts a provider only once, so this line may run only once per process.
        Ioc.Default.ConfigureServices(app.Services);
        return app;
    }

    /// <summary>
    /// Registers a page and its view model as transients and, unless isRoot, a Shell route named
    /// after the page type. For example, AddPage&lt;ClaimsPage, ClaimsViewModel&gt;() adds the
    /// route "ClaimsPage". The method does not tie the two types together; it only requires TPage
    /// to be a Page and TViewModel a class.
    /// </summary>
    private static void AddPage<TPage, TViewModel>(this MauiAppBuilder builder, bool isRoot = false) where TPage : Page where TViewModel : class
    {
        // Each resolution builds a new page, so a page pushed twice is two separate instances.
        builder.Services.AddTransient<TPage>();
        // Two resolutions never share a view model instance.
        builder.Services.AddTransient<TViewModel>();
        // The route is the bare type name without its namespace, so two page classes with the same
        // name in different namespaces would map to the same route.
        if (!isRoot)
            Routing.RegisterRoute(typeof(TPage).Name, typeof(TPage));
    }
}
