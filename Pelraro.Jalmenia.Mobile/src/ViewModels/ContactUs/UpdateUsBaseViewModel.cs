/*
 * Abstract base for the update-us pages. It receives the chosen claim through the query key
 * "Claim", holds the additional details, and runs the shared send and cancel flow. SendUpdate
 * first asks the derived page's IsPageValid, then builds the content through the virtual
 * BuildUpdateUsEmailContent, sends the e-mail, records a system event with the claim number and
 * category, and finally pops the page. Each derived page supplies its own validation and can add
 * its own fields to the content.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ContactUs
{
    /// <summary>
    /// What every update-us page shares: the claim chosen on the send update page, the additional
    /// details, sending the update once the page is valid, and leaving it.
    /// </summary>
    [QueryProperty(nameof(Claim), nameof(Claim))]
    public abstract partial class UpdateUsBaseViewModel : BaseViewModel
    {
        private readonly IEmailService _emailService;
        private readonly ISystemEventService _systemEventService;

        protected UpdateUsBaseViewModel(INavigationService navigationService,
            IAppInfoHelper appInfoHelper,
            INetworkCancellationService networkCancellationService,
            IEmailService emailService,
            ISystemEventService systemEventService,
            AnalyticsService analyticsService) : base(navigationService, appInfoHelper, networkCancellationService, analyticsService)
        {
            _emailService = emailService;
            _systemEventService = systemEventService;
            Commands.AddRange(new List<IAsyncRelayCommand> { SendUpdateCommand, CancelCommand });
        }

        /// <summary>
        /// Null when the page is opened without a "Claim" parameter. The claim number in the
        /// content is then null as well.
        /// </summary>
        [ObservableProperty]
        private Claim _claim;

        [ObservableProperty]
        private string _additionalDetails;

        public override void InitializeViewModel()
        {
            Title = GarvorioResources.ContactUs_UpdateTitle;
        }

        /// <summary>
        /// Sets each field's error message; true when none is set.
        /// </summary>
        protected abstract bool IsPageValid();

        /// <summary>
        /// The claim, the user's phone number and the additional details; each page adds its
        /// category and fields.
        /// </summary>
        protected virtual UpdateUsEmailContent BuildUpdateUsEmailContent()
        {
            // The base sets no Category. The system event in SendUpdate takes EventTypeTxt from
            // whatever Category an override fills in.
            return new UpdateUsEmailContent
            {
                ClaimNumber = Claim?.ClaimNumber,
                PhoneNumber = CurrentUser.UserProfile?.PhoneNumber,
                AdditionalDetails = AdditionalDetails,
            };
        }

        [RelayCommand(CanExecute = nameof(CanExecute))]
        private async Task SendUpdate()
        {
            // Validation runs before the busy flag is set, so invalid input shows its field errors
            // without a busy state and without sending anything.
            if (!IsPageValid())
                return;

            try
            {
                await SetIsSubmitting(true);

                var emailContent = BuildUpdateUsEmailContent();
                // A false result becomes an exception, so no system event is recorded and the page
                // stays open with its input.
                if (!await _emailService.SendUpdateUsEmail(emailContent))
                    throw new InvalidOperationException("The update was not sent.");

                // The event is recorded only after the e-mail has gone. If this call throws, the
                // e-mail is already sent, but the page stays open and the error handler runs.
                await _systemEventService.SubmitSystemEvent(new SystemEventRequest
                {
                    ClaimNumber = emailContent.ClaimNumber,
                    EventTypeCd = SystemEventConstants.UpdateUsTypeCd,
                    EventTypeTxt = emailContent.Category,
                });

                // The page is popped only after both the e-mail and the event have succeeded.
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
        /// Leaves the page once the user confirms that the update will not be sent.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanExecute))]
        private async Task Cancel()
        {
            var leave = await NavigationService.CurrentPage().DisplayAlert(
                GarvorioResources.ContactUs_CancelClickedPopupTitle,
                GarvorioResources.ContactUs_CancelClickedPopupBody,
                GarvorioResources.ContactUs_YesLeaveButtonText,
                GarvorioResources.ContactUs_NoGoBackButtonText);
            // True means the user tapped the "yes, leave" button, which is the only choice that
            // pops the page.
            if (leave)
                await NavigationService.ShellPopAsync();
        }

        [RelayCommand]
        private void DialPhoneNumber(string phoneNumber)
        {
            // The phone number comes from the view as the command parameter.
            PhoneDialer.Default.Open(phoneNumber);
        }
    }
}
