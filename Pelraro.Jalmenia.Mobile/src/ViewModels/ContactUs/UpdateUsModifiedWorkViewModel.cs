/*
 * Backs the modified work update form: the date the user expects to return to regular duties and
 * hours, or a box saying they don't know yet. IsPageValid accepts the form when the box is checked
 * or a date is picked. BuildUpdateUsEmailContent adds the category, the box and the date to the
 * content the base class builds.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Pelraro.Jalmenia.Common.Constants;
using Pelraro.Jalmenia.Mobile.Interfaces;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.Services.Helpers;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.ViewModels.ContactUs
{
    /// <summary>
    /// Modified work update: when the user expects to start modified work, or that they don't
    /// know yet.
    /// </summary>
    public partial class UpdateUsModifiedWorkViewModel : UpdateUsBaseViewModel
    {
        public UpdateUsModifiedWorkViewModel(INavigationService navigationService,
            IAppInfoHelper appInfoHelper,
            INetworkCancellationService networkCancellationService,
            IEmailService emailService,
            ISystemEventService systemEventService,
            AnalyticsService analyticsService) : base(navigationService, appInfoHelper, networkCancellationService, emailService, systemEventService, analyticsService)
        {
        }

        [ObservableProperty]
        private bool _whenDoYouExpectUnknownCheckBoxChecked;

        [ObservableProperty]
        private DateTime? _whenDoYouExpectReturnDate;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsWhenDoYouExpectReturnDateErrorMessageVisible))]
        private string _whenDoYouExpectReturnDateErrorMessage;

        public bool IsWhenDoYouExpectReturnDateErrorMessageVisible => !string.IsNullOrEmpty(WhenDoYouExpectReturnDateErrorMessage);

        protected override bool IsPageValid()
        {
            // Cleared first, so an earlier error goes away once the box is checked or a date
            // picked. Only a missing date with the box unchecked sets the message again.
            WhenDoYouExpectReturnDateErrorMessage = string.Empty;

            if (!WhenDoYouExpectUnknownCheckBoxChecked && WhenDoYouExpectReturnDate == null)
            {
                WhenDoYouExpectReturnDateErrorMessage = GarvorioResources.UpdateUs_ReturnToWork_ErrorMessage_WillReturnDate;
            }

            return !IsWhenDoYouExpectReturnDateErrorMessageVisible;
        }

        protected override UpdateUsEmailContent BuildUpdateUsEmailContent()
        {
            var emailContent = base.BuildUpdateUsEmailContent();
            emailContent.Category = ContactUsCategoryConstants.UpdateCategory_ModifiedWorkUpdate;
            emailContent.ModifiedWorkIsUnknownExpectedReturnToRegularDutiesAndHours = WhenDoYouExpectUnknownCheckBoxChecked;
            // With the box checked the date goes out as null, even if one was picked before the
            // box was ticked, so the email never carries both.
            emailContent.ModifiedWorkExpectedReturnToRegularDutiesAndHoursDate = WhenDoYouExpectUnknownCheckBoxChecked ? null : WhenDoYouExpectReturnDate;
            return emailContent;
        }
    }
}
