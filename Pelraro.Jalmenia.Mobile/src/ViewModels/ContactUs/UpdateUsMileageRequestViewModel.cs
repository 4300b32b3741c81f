/*
 * Backs the mileage request form: start and end dates with optional times, free-text addresses,
 * two flags for one way or round trip, and the trip's purpose. IsPageValid sets or clears four
 * error messages, each paired with a visibility flag, and passes only when all are empty.
 * BuildUpdateUsEmailContent joins each date with its time and turns the two flags into one trip
 * constant. It also adds the texts to the content from the base class. It reads
 * SelectedStartDate.Value and SelectedEndDate.Value, so it expects the dates that IsPageValid
 * demands to be set.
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
    /// Mileage request: the trip's start and end (date, time and address), one way or round trip,
    /// and its purpose.
    /// </summary>
    public partial class UpdateUsMileageRequestViewModel : UpdateUsBaseViewModel
    {
        public UpdateUsMileageRequestViewModel(INavigationService navigationService,
            IAppInfoHelper appInfoHelper,
            INetworkCancellationService networkCancellationService,
            IEmailService emailService,
            ISystemEventService systemEventService,
            AnalyticsService analyticsService) : base(navigationService, appInfoHelper, networkCancellationService, emailService, systemEventService, analyticsService)
        {
        }

        [ObservableProperty]
        private DateTime? _selectedStartDate;

        [ObservableProperty]
        private TimeSpan? _selectedStartTime;

        [ObservableProperty]
        private DateTime? _selectedEndDate;

        [ObservableProperty]
        private TimeSpan? _selectedEndTime;

        /// <summary>
        /// The address texts aren't checked by IsPageValid; they reach the email as typed, null
        /// included.
        /// </summary>
        [ObservableProperty]
        private string _startAddressMessage;

        [ObservableProperty]
        private string _endAddressMessage;

        /// <summary>
        /// Two flags for one choice. The email reads OneWayTripOptionChecked first, so one way wins
        /// when both are true.
        /// </summary>
        [ObservableProperty]
        private bool _oneWayTripOptionChecked;

        [ObservableProperty]
        private bool _roundTripTripOptionChecked;

        [ObservableProperty]
        private string _purposeofTravel;

        /// <summary>
        /// Each error field raises its Is...Visible flag when set, since those computed getters
        /// have no notification of their own.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsStartDateErrorMessageVisible))]
        private string _startDateErrorMessage;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsEndDateErrorMessageVisible))]
        private string _endDateErrorMessage;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsOneWayOrRoundTripErrorMessageVisible))]
        private string _oneWayOrRoundTripErrorMessage;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsPurposeofTravelErrorMessageVisible))]
        private string _purposeofTravelErrorMessage;

        public bool IsStartDateErrorMessageVisible => !string.IsNullOrEmpty(StartDateErrorMessage);

        public bool IsEndDateErrorMessageVisible => !string.IsNullOrEmpty(EndDateErrorMessage);

        public bool IsOneWayOrRoundTripErrorMessageVisible => !string.IsNullOrEmpty(OneWayOrRoundTripErrorMessage);

        public bool IsPurposeofTravelErrorMessageVisible => !string.IsNullOrEmpty(PurposeofTravelErrorMessage);

        /// <summary>
        /// The start and end dates, the kind of trip and its purpose are needed.
        /// </summary>
        protected override bool IsPageValid()
        {
            // Messages are reassigned on every call, so corrected inputs clear their errors. The
            // times are never checked here; an unset one is filled in when the email is built.
            StartDateErrorMessage = SelectedStartDate == null ? GarvorioResources.ExpenseSubmission_Error_Date : string.Empty;
            EndDateErrorMessage = SelectedEndDate == null ? GarvorioResources.ExpenseSubmission_Error_Date : string.Empty;
            // The trip kind fails only when neither flag is set.
            OneWayOrRoundTripErrorMessage = !OneWayTripOptionChecked && !RoundTripTripOptionChecked ? GarvorioResources.PhysioTreatmentPlan_SelectOptionError_Text : string.Empty;
            PurposeofTravelErrorMessage = string.IsNullOrWhiteSpace(PurposeofTravel) ? GarvorioResources.ExpenseSubmission_Error_NoDescription : string.Empty;

            return !IsStartDateErrorMessageVisible
                && !IsEndDateErrorMessageVisible
                && !IsOneWayOrRoundTripErrorMessageVisible
                && !IsPurposeofTravelErrorMessageVisible;
        }

        protected override UpdateUsEmailContent BuildUpdateUsEmailContent()
        {
            var emailContent = base.BuildUpdateUsEmailContent();
            emailContent.Category = ContactUsCategoryConstants.UpdateCategory_MileageRequest;
            // A time left unset is the start of the day.
            emailContent.StartDateandTime = SelectedStartDate.Value.Date + (SelectedStartTime ?? TimeSpan.Zero);
            emailContent.EndDateandTime = SelectedEndDate.Value.Date + (SelectedEndTime ?? TimeSpan.Zero);
            emailContent.StartLocation = StartAddressMessage;
            emailContent.EndLocation = EndAddressMessage;
            // Round trip is sent whenever one way is unchecked; IsPageValid makes sure one of the
            // two is checked.
            emailContent.OneWayorRoundTrip = OneWayTripOptionChecked ? ContactUsConstants.OneWayTripOption : ContactUsConstants.RoundTripTripOption;
            emailContent.PurposeofTravel = PurposeofTravel;
            return emailContent;
        }
    }
}
