/*
 * Backs the medical or treatment update form: four inputs, one error message per input, and a
 * visibility flag derived from each message. IsPageValid sets or clears every message and passes
 * only when all are empty. BuildUpdateUsEmailContent then adds the category and the four inputs to
 * the content built by the base class. Both are overrides, so UpdateUsBaseViewModel decides when
 * each runs.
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
    /// Medical/treatment update: the provider, the appointment, what the provider recommended and
    /// the follow-up appointment.
    /// </summary>
    public partial class UpdateUsMedicalTreatmentUpdateViewModel : UpdateUsBaseViewModel
    {
        /// <summary>
        /// Holds no services of its own; all six go straight to the base constructor.
        /// </summary>
        public UpdateUsMedicalTreatmentUpdateViewModel(INavigationService navigationService,
            IAppInfoHelper appInfoHelper,
            INetworkCancellationService networkCancellationService,
            IEmailService emailService,
            ISystemEventService systemEventService,
            AnalyticsService analyticsService) : base(navigationService, appInfoHelper, networkCancellationService, emailService, systemEventService, analyticsService)
        {
        }

        /// <summary>
        /// [ObservableProperty] generates the public ProviderName property, which raises change
        /// notifications, from this field. The other fields work the same way, and the code reads
        /// the properties, not the fields.
        /// </summary>
        [ObservableProperty]
        private string _providerName;

        [ObservableProperty]
        private DateTime? _dateOfAppointment;

        [ObservableProperty]
        private string _recommendation;

        [ObservableProperty]
        private DateTime? _dateOfFollowUpAppointment;

        /// <summary>
        /// Setting the message also raises a change for IsProviderNameErrorMessageVisible. That
        /// computed getter would otherwise never tell the view it changed. The other three error
        /// fields pair with their flags the same way.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsProviderNameErrorMessageVisible))]
        private string _providerNameErrorMessage;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsDateOfAppointmentErrorMessageVisible))]
        private string _dateOfAppointmentErrorMessage;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsRecommendationErrorMessageVisible))]
        private string _recommendationErrorMessage;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsDateOfFollowUpAppointmentErrorMessageVisible))]
        private string _dateOfFollowUpAppointmentErrorMessage;

        public bool IsProviderNameErrorMessageVisible => !string.IsNullOrEmpty(ProviderNameErrorMessage);

        public bool IsDateOfAppointmentErrorMessageVisible => !string.IsNullOrEmpty(DateOfAppointmentErrorMessage);

        public bool IsRecommendationErrorMessageVisible => !string.IsNullOrEmpty(RecommendationErrorMessage);

        public bool IsDateOfFollowUpAppointmentErrorMessageVisible => !string.IsNullOrEmpty(DateOfFollowUpAppointmentErrorMessage);

        /// <summary>
        /// The provider, the appointment date and the recommendation are needed; a follow-up
        /// appointment, when given, comes after the appointment.
        /// </summary>
        protected override bool IsPageValid()
        {
            // Every message is reassigned on each call, either to its resource text or to
            // string.Empty, so an earlier error disappears once the input is corrected. A name of
            // only spaces counts as missing.
            ProviderNameErrorMessage = string.IsNullOrWhiteSpace(ProviderName) ? GarvorioResources.ExpenseSubmission_Error_ProviderName : string.Empty;
            DateOfAppointmentErrorMessage = DateOfAppointment == null ? GarvorioResources.ExpenseSubmission_Error_Date : string.Empty;
            RecommendationErrorMessage = string.IsNullOrWhiteSpace(Recommendation) ? GarvorioResources.InjuryReport_ErrorMessage_TellUsAboutTreatment : string.Empty;
            // A lifted < on two DateTime? values is false when either is null, so a missing
            // follow-up date is allowed, and a missing appointment date is left to its own
            // message. A follow-up one day before the appointment gives true and the error; the
            // same day and time passes.
            DateOfFollowUpAppointmentErrorMessage = DateOfFollowUpAppointment < DateOfAppointment ? GarvorioResources.ExpenseSubmission_Error_Date : string.Empty;

            // All four messages are set before this line, so the user sees every problem at once,
            // not only the first.
            return !IsProviderNameErrorMessageVisible
                && !IsDateOfAppointmentErrorMessageVisible
                && !IsRecommendationErrorMessageVisible
                && !IsDateOfFollowUpAppointmentErrorMessageVisible;
        }

        protected override UpdateUsEmailContent BuildUpdateUsEmailContent()
        {
            var emailContent = base.BuildUpdateUsEmailContent();
            emailContent.Category = ContactUsCategoryConstants.UpdateCategory_MedicalTreatmentUpdate;
            emailContent.MedicalTreatmentProviderName = ProviderName;
            emailContent.MedicalTreatmentDateOfAppointment = DateOfAppointment;
            emailContent.MedicalTreatmentRecommendation = Recommendation;
            emailContent.MedicalTreatmentDateOfFollowUpAppointment = DateOfFollowUpAppointment;
            return emailContent;
        }
    }
}
