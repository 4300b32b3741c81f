/*
 * Extends the base email message with the fields of an update email. Besides claim number,
 * category, phone and additional details, it groups travel, medical treatment, return to work and
 * modified work fields, each group marked by its name prefix.
 */
using System;




namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    public class UpdateUsEmailContent : BaseEmailContent
    {

        public string ClaimNumber { get; set; }

        public string Category { get; set; }

        public string PhoneNumber { get; set; }

        public string AdditionalDetails { get; set; }

        /// <summary>
        /// This and EndDateandTime are non-nullable, so unset values become DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime StartDateandTime { get; set; }

        public DateTime EndDateandTime { get; set; }

        public string StartLocation { get; set; }

        public string EndLocation { get; set; }

        public string OneWayorRoundTrip { get; set; }

        public string PurposeofTravel { get; set; }

        public string MedicalTreatmentProviderName { get; set; }

        public string MedicalTreatmentRecommendation { get; set; }

        /// <summary>
        /// The nullable dates here and below let an unanswered date stay null.
        /// </summary>
        public DateTime? MedicalTreatmentDateOfAppointment { get; set; }

        public DateTime? MedicalTreatmentDateOfFollowUpAppointment { get; set; }

        /// <summary>
        /// The bool fields in this class default to false when never set, so an unset answer cannot
        /// be told apart from "no".
        /// </summary>
        public bool ReturnToWorkHaveYouReturnedToWork { get; set; }

        public DateTime? ReturnToWorkReturnedToWorkDate { get; set; }

        public string ReturnToWorkTellUsDuties { get; set; }

        public string ReturnToWorkTellUsHours { get; set; }

        public string ReturnToWorkModifiedDutiesDescription { get; set; }

        public string ReturnToWorkReducedHoursDescription { get; set; }

        public bool ReturnToWorkHaveYouTalkedToEmployer { get; set; }

        public bool ReturnToWorkIsUnknownExpectedReturnToWork { get; set; }

        public DateTime? ReturnToWorkExpectedReturnToWorkDate { get; set; }

        public bool ModifiedWorkIsUnknownExpectedReturnToRegularDutiesAndHours { get; set; }

        public DateTime? ModifiedWorkExpectedReturnToRegularDutiesAndHoursDate { get; set; }

    }

}
