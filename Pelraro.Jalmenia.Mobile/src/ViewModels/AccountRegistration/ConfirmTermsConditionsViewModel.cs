/*
 * Ends the account flow once the user has read the terms. With a registration, it marks the terms
 * agreed, submits the registration to the server with the call chosen by its type, confirms, and
 * returns to sign-in. With no registration, it sends an acceptance with no data and opens the main
 * page. IsRead gates the whole step, and the busy state drives both the command and the spinner.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views;
using Pelraro.Jalmenia.SecureProxy.Api.Models.Registration;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.RegistrationSubmitUnverifiedUserResponse;
using static Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects.RegistrationVerifyTermsConditionsInfoResponse;

namespace Pelraro.Jalmenia.Mobile.ViewModels.AccountRegistration;

/// <summary>
/// The terms and conditions, read to the end and agreed to: the last step of a registration,
/// which creates the account, or, with no registration, a signed-in user's acceptance the
/// server asked for.
/// </summary>
public partial class ConfirmTermsConditionsViewModel : RegistrationBaseViewModel
{
    [ObservableProperty]
    private bool isRead;

    public bool ShowSpinner => IsBusy;

    public ConfirmTermsConditionsViewModel(
        INavigationService navigationService,
        IAppInfoHelper appInfoHelper,
        INetworkCancellationService networkCancellationService,
        IRegistrationService registrationService,
        AnalyticsService analyticsService)
        : base(navigationService, appInfoHelper, networkCancellationService, registrationService, analyticsService)
    {
        Commands.AddRange(new List<IAsyncRelayCommand> { AgreeCommand });
        // ShowSpinner is computed from IsBusy and has no notification of its own, so it is
        // re-raised here whenever IsBusy changes.
        PropertyChanged += (s, e) => { if (e.PropertyName == nameof(IsBusy)) OnPropertyChanged(nameof(ShowSpinner)); };
    }

    /// <summary>
    /// Replaces the base cancel dialog's text for this page only.
    /// </summary>
    protected override string CancelDialogText => GarvorioResources.AccountRegistration_CancelTandCDialogText;

    [RelayCommand(CanExecute = nameof(CanExecute))]
    private async Task Agree()
    {
        // Nothing is sent until IsRead is true; the alert only asks for the whole text to be read.
        if (!IsRead)
        {
            await NavigationService.CurrentPage().DisplayAlert(GarvorioResources.ConfirmTermsConditions_Header, GarvorioResources.Global_ErrorMessage_ReadWholeTerms, GarvorioResources.Global_OkButton);
            return;
        }

        try
        {
            await SetIsSubmitting(true);
            // No registration came through the query, so this is the signed-in acceptance path
            // rather than account creation.
            if (Registration == null)
            {
                await RegistrationService.VerifyTermsConditionsInfo(null);
                await App.CurrentApplication.GoToMainPage();
                return;
            }

            // Set before either call so that the agreement is part of what is sent.
            Registration.HasAgreedTc = true;
            // A NoClaimRegistration goes to SubmitUnverifiedUser. Any other registration is cast
            // to ExistingClaimRegistration, and a failed cast lands in the catch below. Only the
            // NoError code counts as created.
            var created = Registration is NoClaimRegistration noClaim
                ? (await RegistrationService.SubmitUnverifiedUser(noClaim)).SubmitUnverifiedUserResponseCode == RegistrationSubmitUnverifiedUserResponseCode.NoError
                : (await RegistrationService.VerifyTermsConditionsInfo((ExistingClaimRegistration)Registration)).VerifyTermsConditionsInfoResponseCode == RegistrationVerifyTermsConditionsInfoResponseCode.NoError;
            if (!created)
            {
                await NavigationService.CurrentPage().DisplayAlert(GarvorioResources.AccountRegistration_Title, GarvorioResources.AccountRegistration_ErrorDefault, GarvorioResources.Global_OkButton);
                return;
            }

            await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.RegistrationConfirmation_Title,
                GarvorioResources.RegistrationConfirmation_Text,
                GarvorioResources.RegistrationConfirmation_CloseButton);
            // The sign-in page is pushed as root only after the user closes the confirmation
            // alert.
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
