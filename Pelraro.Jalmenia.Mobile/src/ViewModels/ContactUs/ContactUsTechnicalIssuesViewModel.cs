/*
 * Collects a free-text message about a technical problem, rejects a blank one with an error
 * message, sends it through IEmailService, and leaves the page only when sending succeeds. A false
 * result from the service is turned into an exception, so it reaches the same error handler as a
 * thrown failure. Cancel asks the user before leaving. The support e-mail address can also be
 * opened in the device's mail client with a fixed subject.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ContactUs
{
    /// <summary>
    /// Technical support: the user describes the problem and sends it.
    /// </summary>
    public partial class ContactUsTechnicalIssuesViewModel : BaseViewModel
    {
        private readonly IEmailService _emailService;

        public ContactUsTechnicalIssuesViewModel(INavigationService navigationService,
            IAppInfoHelper appInfoHelper,
            INetworkCancellationService networkCancellationService,
            IEmailService emailService,
            AnalyticsService analyticsService) : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
        {
            _emailService = emailService;
            Commands.AddRange(new List<IAsyncRelayCommand> { SendMessageCommand, CancelCommand });
        }

        [ObservableProperty]
        private string _message;

        /// <summary>
        /// Setting this also re-announces IsMessageErrorMessageVisible, which is true for any
        /// non-empty text, so the text both holds the error and shows or hides it.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsMessageErrorMessageVisible))]
        private string _messageErrorMessage;

        public bool IsMessageErrorMessageVisible => !string.IsNullOrEmpty(MessageErrorMessage);
        /// <summary>
        /// Constant false.
        /// </summary>
        public bool DisplayNeedHelp => false;

        public override void InitializeViewModel()
        {
            Title = GarvorioResources.ContactUsLandingPage_TechnicalSupportText;
        }

        // The support e-mail on the page (EBusContactInfoView) opens a new message to it.
        [RelayCommand]
        private Task SendEmailAddress(string emailAddress) =>
            EmailHelper.OpenEmailClient(emailAddress.Trim(), "myPELRARO mobile app technical assistance", string.Empty);

        [RelayCommand(CanExecute = nameof(CanExecute))]
        private async Task SendMessage()
        {
            // A null, empty or whitespace-only message sets the error text. For example, "   " is
            // rejected. Any other message sets the error to empty, which hides an error left from
            // an earlier attempt.
            MessageErrorMessage = string.IsNullOrWhiteSpace(Message) ? GarvorioResources.ExpenseSubmission_Error_NoDescription : string.Empty;
            // A rejected message returns before the busy flag is set or the service is called.
            if (IsMessageErrorMessageVisible)
                return;

            try
            {
                await SetIsSubmitting(true);
                // A false result is thrown so that it goes through OnApplicationErrorOccurred. The
                // page stays open and the typed message is kept.
                if (!await _emailService.SendTechnicalIssuesEmail(new BaseEmailContent { Message = Message }))
                    throw new InvalidOperationException("The message was not sent.");

                // The page is popped only after the message has been sent.
                await NavigationService.ShellPopAsync();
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
        /// Leaves the page once the user confirms that the message will not be sent.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanExecute))]
        private async Task Cancel()
        {
            var leave = await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.ContactUs_CancelClickedPopupTitle,
                GarvorioResources.ContactUs_CancelClickedPopupBody,
                GarvorioResources.ContactUs_YesLeaveButtonText,
                GarvorioResources.ContactUs_NoGoBackButtonText);
            // DisplayAlert returns true for the accept button, the "yes, leave" text, so only that
            // choice pops the page.
            if (leave)
                await NavigationService.ShellPopAsync();
        }
    }
}
