/*
 * Holds the "Other" variant of an update-us form, which requires a free-text details field and
 * adds it to the email content built by the base view model. Validation clears and then sets an
 * error message; whether that message is empty drives the visibility flag. Editing the text clears
 * the error again.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Pelraro.Jalmenia.Mobile.Helpers;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ContactUs
{
    public partial class UpdateUsOtherViewModel : UpdateUsBaseViewModel
    {
        public UpdateUsOtherViewModel(INavigationService navigationService,
            IAppInfoHelper appInfoHelper,
            INetworkCancellationService networkCancellationService,
            IEmailService emailService,
            ISystemEventService systemEventService,
            AnalyticsService analyticsService) : base(navigationService, appInfoHelper, networkCancellationService, emailService, systemEventService, analyticsService)
        {
        }

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsAdditionalDetailsOtherErrorMessageVisible))]
        string _additionalDetailsOtherErrorMessage;
        public bool IsAdditionalDetailsOtherErrorMessageVisible => !string.IsNullOrEmpty(_additionalDetailsOtherErrorMessage);

        protected override bool IsPageValid()
        {
            // Clearing first stops a message from an earlier check from lingering once the text is
            // valid.
            AdditionalDetailsOtherErrorMessage = string.Empty;

            if (string.IsNullOrWhiteSpace(AdditionalDetailsOther))
            {
                AdditionalDetailsOtherErrorMessage = resx.GarvorioResources.UpdateUs_Other_ErrorMessage_AdditionalDetails_NotEmpty;
            }

            // Validity is read back from the message, so whitespace-only details such as "  "
            // fail.
            return string.IsNullOrWhiteSpace(AdditionalDetailsOtherErrorMessage);
        }

        protected override SecureProxy.Api.Models.UpdateUsEmailContent BuildUpdateUsEmailContent()
        {
            // Keeps the base fields and overwrites only category and details.
            var emailContent = base.BuildUpdateUsEmailContent();
            emailContent.Category = "Other";
            emailContent.AdditionalDetails = AdditionalDetailsOther;
            return emailContent;
        }

        [ObservableProperty]
        string _additionalDetailsOther;

        /// <summary>
        /// Runs on each edit, so the error hides as soon as the user types.
        /// </summary>
        partial void OnAdditionalDetailsOtherChanged(string value)
        {
            AdditionalDetailsOtherErrorMessage = string.Empty;
        }
    }
}
