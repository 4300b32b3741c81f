/*
 * Backs the return to work form, whose questions branch on a yes or no answer to whether the user
 * is back at work. A yes asks for the return date, regular or modified duties, and full or reduced
 * hours, with a description for modified duties or reduced hours. A no asks whether the user
 * talked to the employer and when they expect to return, or that they don't know. IsPageValid
 * clears all eight error messages, sets only those of the branch answered, and passes when none is
 * left. BuildUpdateUsEmailContent writes the yes fields or the no fields, not both, onto the
 * content from the base class.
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
    /// Return to work status: a user back at work gives the date, their duties and their hours; a
    /// user not back yet says whether they talked to their employer and when they expect to return.
    /// </summary>
    public partial class UpdateUsReturnToWorkViewModel : UpdateUsBaseViewModel
    {
        public UpdateUsReturnToWorkViewModel(INavigationService navigationService,
            IAppInfoHelper appInfoHelper,
            INetworkCancellationService networkCancellationService,
            IEmailService emailService,
            ISystemEventService systemEventService,
            AnalyticsService analyticsService) : base(navigationService, appInfoHelper, networkCancellationService, emailService, systemEventService, analyticsService)
        {
        }

        /// <summary>
        /// Yes and no are separate flags, and changing either raises IsAdditionalDetialsVisible. If
        /// both are true, validation runs both branches, while the email follows the yes branch.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsAdditionalDetialsVisible))]
        private bool _haveYouReturnedToWorkYesChecked;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsAdditionalDetialsVisible))]
        private bool _haveYouReturnedToWorkNoChecked;

        [ObservableProperty]
        private DateTime? _haveYouReturnedToWorkReturnDate;

        /// <summary>
        /// Duties and hours are each a pair of flags. The description fields below are validated
        /// and sent only when the modified or reduced flag is set.
        /// </summary>
        [ObservableProperty]
        private bool _tellUsDutiesRegularDutiesChecked;

        [ObservableProperty]
        private bool _tellUsDutiesModifiedDutiesChecked;

        [ObservableProperty]
        private string _tellUsDutiesModifiedDutiesDescription;

        [ObservableProperty]
        private bool _tellUsHoursFullHoursChecked;

        [ObservableProperty]
        private bool _tellUsHoursReducedHoursChecked;

        [ObservableProperty]
        private string _tellUsHoursReducedHoursDescription;

        [ObservableProperty]
        private bool _haveYouTalkedToYourEmployerYesChecked;

        [ObservableProperty]
        private bool _haveYouTalkedToYourEmployerNoChecked;

        /// <summary>
        /// Unknown waives the expected return date, both in validation and in the email, where the
        /// date then goes out as null.
        /// </summary>
        [ObservableProperty]
        private bool _whenDoYouExpectUnknownCheckBoxChecked;

        [ObservableProperty]
        private DateTime? _whenDoYouExpectReturnDate;

        /// <summary>
        /// As with every error message below, setting it raises its Is...Visible flag, whose
        /// computed getter would not notify the view by itself.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsHaveYouReturnedToWorkSelectionErrorMessageVisible))]
        private string _haveYouReturnedToWorkSelectionErrorMessage;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsHaveYouReturnedToWorkReturnDateErrorMessageVisible))]
        private string _haveYouReturnedToWorkReturnDateErrorMessage;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsTellUsDutiesSelectionErrorMessageVisible))]
        private string _tellUsDutiesSelectionErrorMessage;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsTellUsDutiesModifiedDutiesDescriptionErrorMessageVisible))]
        private string _tellUsDutiesModifiedDutiesDescriptionErrorMessage;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsTellUsHoursSelectionErrorMessageVisible))]
        private string _tellUsHoursSelectionErrorMessage;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsTellUsHoursReducedHoursDescriptionErrorMessageVisible))]
        private string _tellUsHoursReducedHoursDescriptionErrorMessage;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsHaveYouTalkedToYourEmployerSelectionErrorMessageVisible))]
        private string _haveYouTalkedToYourEmployerSelectionErrorMessage;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsWhenDoYouExpectReturnDateErrorMessageVisible))]
        private string _whenDoYouExpectReturnDateErrorMessage;

        public bool IsHaveYouReturnedToWorkSelectionErrorMessageVisible => !string.IsNullOrEmpty(HaveYouReturnedToWorkSelectionErrorMessage);

        public bool IsHaveYouReturnedToWorkReturnDateErrorMessageVisible => !string.IsNullOrEmpty(HaveYouReturnedToWorkReturnDateErrorMessage);

        public bool IsTellUsDutiesSelectionErrorMessageVisible => !string.IsNullOrEmpty(TellUsDutiesSelectionErrorMessage);

        public bool IsTellUsDutiesModifiedDutiesDescriptionErrorMessageVisible => !string.IsNullOrEmpty(TellUsDutiesModifiedDutiesDescriptionErrorMessage);

        public bool IsTellUsHoursSelectionErrorMessageVisible => !string.IsNullOrEmpty(TellUsHoursSelectionErrorMessage);

        public bool IsTellUsHoursReducedHoursDescriptionErrorMessageVisible => !string.IsNullOrEmpty(TellUsHoursReducedHoursDescriptionErrorMessage);

        public bool IsHaveYouTalkedToYourEmployerSelectionErrorMessageVisible => !string.IsNullOrEmpty(HaveYouTalkedToYourEmployerSelectionErrorMessage);

        public bool IsWhenDoYouExpectReturnDateErrorMessageVisible => !string.IsNullOrEmpty(WhenDoYouExpectReturnDateErrorMessage);

        /// <summary>
        /// The additional details show once the user has said whether they are back at work.
        /// </summary>
        public bool IsAdditionalDetialsVisible => HaveYouReturnedToWorkYesChecked || HaveYouReturnedToWorkNoChecked;

        /// <summary>
        /// Only the questions of the answer given are checked: date, duties and hours when back at
        /// work; the talk with the employer and the expected date when not.
        /// </summary>
        protected override bool IsPageValid()
        {
            // All eight messages are cleared before any check, because each branch below sets only
            // its own. Without this, errors from a branch answered earlier would stay on screen
            // and keep failing validation after the user switches answers.
            HaveYouReturnedToWorkSelectionErrorMessage = string.Empty;
            HaveYouReturnedToWorkReturnDateErrorMessage = string.Empty;
            TellUsDutiesSelectionErrorMessage = string.Empty;
            TellUsDutiesModifiedDutiesDescriptionErrorMessage = string.Empty;
            TellUsHoursSelectionErrorMessage = string.Empty;
            TellUsHoursReducedHoursDescriptionErrorMessage = string.Empty;
            HaveYouTalkedToYourEmployerSelectionErrorMessage = string.Empty;
            WhenDoYouExpectReturnDateErrorMessage = string.Empty;

            // With neither answer chosen, this is the only error that can appear, since both
            // branches below are skipped.
            if (!HaveYouReturnedToWorkYesChecked && !HaveYouReturnedToWorkNoChecked)
            {
                HaveYouReturnedToWorkSelectionErrorMessage = GarvorioResources.UpdateUs_ReturnToWork_ErrorMessage_HaveYouReturnedToWork_Selection;
            }

            if (HaveYouReturnedToWorkYesChecked)
            {
                // Only the first failing rule sets the message: missing, then later than today,
                // then earlier than the accident date. .Date drops the time of day on both sides,
                // so today passes and so does the accident date itself. The accident date rule is
                // skipped while Claim is null.
                if (HaveYouReturnedToWorkReturnDate == null)
                    HaveYouReturnedToWorkReturnDateErrorMessage = GarvorioResources.UpdateUs_ReturnToWork_ErrorMessage_ReturnDate;
                else if (HaveYouReturnedToWorkReturnDate.Value.Date > DateTime.Today)
                    HaveYouReturnedToWorkReturnDateErrorMessage = GarvorioResources.UpdateUs_ReturnToWork_ErrorMessage_ReturnDate_Later_Today;
                else if (Claim != null && HaveYouReturnedToWorkReturnDate.Value.Date < Claim.AccidentDate.Date)
                    HaveYouReturnedToWorkReturnDateErrorMessage = GarvorioResources.UpdateUs_ReturnToWork_ErrorMessage_ReturnDate_Earlier_AccidentDate;

                // Modified duties need a description with non-whitespace text; regular duties need
                // none. The description error can only follow a duty choice, so the two duty
                // errors never show together.
                if (!TellUsDutiesRegularDutiesChecked && !TellUsDutiesModifiedDutiesChecked)
                    TellUsDutiesSelectionErrorMessage = GarvorioResources.UpdateUs_ReturnToWork_ErrorMessage_TellUsDuties_Selection;
                else if (TellUsDutiesModifiedDutiesChecked && string.IsNullOrWhiteSpace(TellUsDutiesModifiedDutiesDescription))
                    TellUsDutiesModifiedDutiesDescriptionErrorMessage = GarvorioResources.UpdateUs_ReturnToWork_ErrorMessage_TellUsDutiesModifiedDutiesDescription_NotEmpty;

                // Hours follow the same rule as duties: reduced hours need a description, full
                // hours don't.
                if (!TellUsHoursFullHoursChecked && !TellUsHoursReducedHoursChecked)
                    TellUsHoursSelectionErrorMessage = GarvorioResources.UpdateUs_ReturnToWork_ErrorMessage_TellUsHours_Selection;
                else if (TellUsHoursReducedHoursChecked && string.IsNullOrWhiteSpace(TellUsHoursReducedHoursDescription))
                    TellUsHoursReducedHoursDescriptionErrorMessage = GarvorioResources.UpdateUs_ReturnToWork_ErrorMessage_TellUsHoursReducedHoursDescription_NotEmpty;
            }

            if (HaveYouReturnedToWorkNoChecked)
            {
                // In the no branch the employer question only needs one of its flags set. The
                // expected date is needed unless unknown is checked.
                if (!HaveYouTalkedToYourEmployerYesChecked && !HaveYouTalkedToYourEmployerNoChecked)
                    HaveYouTalkedToYourEmployerSelectionErrorMessage = GarvorioResources.UpdateUs_ReturnToWork_ErrorMessage_HaveYouTalkedToYourEmployer_Selection;

                if (!WhenDoYouExpectUnknownCheckBoxChecked && WhenDoYouExpectReturnDate == null)
                    WhenDoYouExpectReturnDateErrorMessage = GarvorioResources.UpdateUs_ReturnToWork_ErrorMessage_WillReturnDate;
            }

            // Valid only when none of the eight messages is set. Messages of a skipped branch stay
            // empty from the reset above.
            return !IsHaveYouReturnedToWorkSelectionErrorMessageVisible
                && !IsHaveYouReturnedToWorkReturnDateErrorMessageVisible
                && !IsTellUsDutiesSelectionErrorMessageVisible
                && !IsTellUsDutiesModifiedDutiesDescriptionErrorMessageVisible
                && !IsTellUsHoursSelectionErrorMessageVisible
                && !IsTellUsHoursReducedHoursDescriptionErrorMessageVisible
                && !IsHaveYouTalkedToYourEmployerSelectionErrorMessageVisible
                && !IsWhenDoYouExpectReturnDateErrorMessageVisible;
        }

        protected override UpdateUsEmailContent BuildUpdateUsEmailContent()
        {
            var emailContent = base.BuildUpdateUsEmailContent();
            emailContent.Category = ContactUsCategoryConstants.UpdateCategory_ReturnToWork;
            // The yes flag itself is sent, so a no answer arrives as false.
            emailContent.ReturnToWorkHaveYouReturnedToWork = HaveYouReturnedToWorkYesChecked;
            // With both flags true the yes details go out, and the no answers aren't written here.
            if (HaveYouReturnedToWorkYesChecked)
            {
                emailContent.ReturnToWorkReturnedToWorkDate = HaveYouReturnedToWorkReturnDate;
                // Modified duties win over regular when both flags are set. The description is
                // sent only with modified duties and is null otherwise, so text typed before
                // switching to regular is dropped.
                emailContent.ReturnToWorkTellUsDuties = TellUsDutiesModifiedDutiesChecked ? ContactUsConstants.ReturnToWorkModifiedDuties : ContactUsConstants.ReturnToWorkRegularDuties;
                emailContent.ReturnToWorkModifiedDutiesDescription = TellUsDutiesModifiedDutiesChecked ? TellUsDutiesModifiedDutiesDescription : null;
                // Hours mirror duties: reduced wins, and its description is sent only with it.
                emailContent.ReturnToWorkTellUsHours = TellUsHoursReducedHoursChecked ? ContactUsConstants.ReturnToWorkReducedHours : ContactUsConstants.ReturnToWorkFullHours;
                emailContent.ReturnToWorkReducedHoursDescription = TellUsHoursReducedHoursChecked ? TellUsHoursReducedHoursDescription : null;
            }
            else
            {
                // Only the yes flag of the employer question is sent, so a no and an unanswered
                // question both arrive as false.
                emailContent.ReturnToWorkHaveYouTalkedToEmployer = HaveYouTalkedToYourEmployerYesChecked;
                emailContent.ReturnToWorkIsUnknownExpectedReturnToWork = WhenDoYouExpectUnknownCheckBoxChecked;
                // A picked date is dropped when unknown is checked.
                emailContent.ReturnToWorkExpectedReturnToWorkDate = WhenDoYouExpectUnknownCheckBoxChecked ? null : WhenDoYouExpectReturnDate;
            }
            return emailContent;
        }
    }
}
