namespace Pelraro.Jalmenia.Mobile.resx {
    public partial class GarvorioResources {
        
        public static string InjuryReport_ErrorMessage_DuplicateInjuryDetail {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_DuplicateInjuryDetail", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_ExpectedBackToWork {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_ExpectedBackToWork", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_FillOutRequiredFields {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_FillOutRequiredFields", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_FutureReturnedToWorkDate {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_FutureReturnedToWorkDate", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_HasMentalHealthConcernRequired {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_HasMentalHealthConcernRequired", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_InjuryComboInvalid {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_InjuryComboInvalid", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_InjuryDetailRequired {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_InjuryDetailRequired", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_InjuryListEmpty {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_InjuryListEmpty", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_InjuryTypeRequired {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_InjuryTypeRequired", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_InvalidEmail {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_InvalidEmail", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_InvalidPhoneNumber {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_InvalidPhoneNumber", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_MissedBeforeAccident {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_MissedBeforeAccident", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_NoClaimSelected {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_NoClaimSelected", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_ReadWholeTerms {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_ReadWholeTerms", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_ReturnedToWorkBeforeMissing {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_ReturnedToWorkBeforeMissing", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_SideOfBodyRequired {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_SideOfBodyRequired", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_SupervisorsNameRequired {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_SupervisorsNameRequired", resourceCulture);
            }
        }
        
        public static string InjuryReport_ErrorMessage_TellUsAboutTreatment {
            get {
                return ResourceManager.GetString("InjuryReport_ErrorMessage_TellUsAboutTreatment", resourceCulture);
            }
        }
        
        public static string InjuryReport_ExitButton {
            get {
                return ResourceManager.GetString("InjuryReport_ExitButton", resourceCulture);
            }
        }
        
        public static string InjuryReport_ExpiryWarning {
            get {
                return ResourceManager.GetString("InjuryReport_ExpiryWarning", resourceCulture);
            }
        }
        
        public static string InjuryReport_HasMentalHealthConcern_No {
            get {
                return ResourceManager.GetString("InjuryReport_HasMentalHealthConcern_No", resourceCulture);
            }
        }
        
        public static string InjuryReport_HasMentalHealthConcern_Yes {
            get {
                return ResourceManager.GetString("InjuryReport_HasMentalHealthConcern_Yes", resourceCulture);
            }
        }
        
        public static string InjuryReport_HtmlContent_TermsAndConditions {
            get {
                return ResourceManager.GetString("InjuryReport_HtmlContent_TermsAndConditions", resourceCulture);
            }
        }
        
        public static string InjuryReport_KeepEditingButton {
            get {
                return ResourceManager.GetString("InjuryReport_KeepEditingButton", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_AccidentDate {
            get {
                return ResourceManager.GetString("InjuryReport_Label_AccidentDate", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_AccidentOutsideAlberta {
            get {
                return ResourceManager.GetString("InjuryReport_Label_AccidentOutsideAlberta", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_AddInjury {
            get {
                return ResourceManager.GetString("InjuryReport_Label_AddInjury", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_AreYouReceivingFullPay {
            get {
                return ResourceManager.GetString("InjuryReport_Label_AreYouReceivingFullPay", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_AreYouReceivingTreatment {
            get {
                return ResourceManager.GetString("InjuryReport_Label_AreYouReceivingTreatment", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_AreYouSelfEmployed {
            get {
                return ResourceManager.GetString("InjuryReport_Label_AreYouSelfEmployed", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_Confirmation {
            get {
                return ResourceManager.GetString("InjuryReport_Label_Confirmation", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_ConfirmationDescription {
            get {
                return ResourceManager.GetString("InjuryReport_Label_ConfirmationDescription", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_CurrentWorkDuties {
            get {
                return ResourceManager.GetString("InjuryReport_Label_CurrentWorkDuties", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_DateReturnedToWork {
            get {
                return ResourceManager.GetString("InjuryReport_Label_DateReturnedToWork", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_DoYouHavePersonalCoverage {
            get {
                return ResourceManager.GetString("InjuryReport_Label_DoYouHavePersonalCoverage", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_EditInjury {
            get {
                return ResourceManager.GetString("InjuryReport_Label_EditInjury", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_ExpectedBackToWork {
            get {
                return ResourceManager.GetString("InjuryReport_Label_ExpectedBackToWork", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_FirstDayOfMissedWork {
            get {
                return ResourceManager.GetString("InjuryReport_Label_FirstDayOfMissedWork", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_HaveYouMissedWork {
            get {
                return ResourceManager.GetString("InjuryReport_Label_HaveYouMissedWork", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_HaveYouReturnedToWork {
            get {
                return ResourceManager.GetString("InjuryReport_Label_HaveYouReturnedToWork", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_LivingOutsideAlberta {
            get {
                return ResourceManager.GetString("InjuryReport_Label_LivingOutsideAlberta", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_MotorVehicleAccident {
            get {
                return ResourceManager.GetString("InjuryReport_Label_MotorVehicleAccident", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_Or {
            get {
                return ResourceManager.GetString("InjuryReport_Label_Or", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_OtherEmployer {
            get {
                return ResourceManager.GetString("InjuryReport_Label_OtherEmployer", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_ReportAccidentDate {
            get {
                return ResourceManager.GetString("InjuryReport_Label_ReportAccidentDate", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_ReportAccidentTime {
            get {
                return ResourceManager.GetString("InjuryReport_Label_ReportAccidentTime", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_SelectClaimNumber {
            get {
                return ResourceManager.GetString("InjuryReport_Label_SelectClaimNumber", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_Summary {
            get {
                return ResourceManager.GetString("InjuryReport_Label_Summary", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_TellusYourEarningsEmployment {
            get {
                return ResourceManager.GetString("InjuryReport_Label_TellusYourEarningsEmployment", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_TellusYourTreatment {
            get {
                return ResourceManager.GetString("InjuryReport_Label_TellusYourTreatment", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_TermsAndConditions {
            get {
                return ResourceManager.GetString("InjuryReport_Label_TermsAndConditions", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_UnverifiedClaimHeader {
            get {
                return ResourceManager.GetString("InjuryReport_Label_UnverifiedClaimHeader", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_WhatWasInjured {
            get {
                return ResourceManager.GetString("InjuryReport_Label_WhatWasInjured", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_WhenAccidentHappen {
            get {
                return ResourceManager.GetString("InjuryReport_Label_WhenAccidentHappen", resourceCulture);
            }
        }
        
        public static string InjuryReport_Label_WhoIsYourEmployer {
            get {
                return ResourceManager.GetString("InjuryReport_Label_WhoIsYourEmployer", resourceCulture);
            }
        }
        
        public static string InjuryReport_MentalHealthConcerns_Title {
            get {
                return ResourceManager.GetString("InjuryReport_MentalHealthConcerns_Title", resourceCulture);
            }
        }
        
        public static string InjuryReport_MentalHealthConcerns_TooltipText {
            get {
                return ResourceManager.GetString("InjuryReport_MentalHealthConcerns_TooltipText", resourceCulture);
            }
        }
        
        public static string InjuryReport_MentalHealthConcerns_TooltipTitle {
            get {
                return ResourceManager.GetString("InjuryReport_MentalHealthConcerns_TooltipTitle", resourceCulture);
            }
        }
        
        public static string InjuryReport_NoInjuryDialog_MentalOption {
            get {
                return ResourceManager.GetString("InjuryReport_NoInjuryDialog_MentalOption", resourceCulture);
            }
        }
        
        public static string InjuryReport_NoInjuryDialog_PhysicalOption {
            get {
                return ResourceManager.GetString("InjuryReport_NoInjuryDialog_PhysicalOption", resourceCulture);
            }
        }
        
        public static string InjuryReport_NoInjuryDialog_Text {
            get {
                return ResourceManager.GetString("InjuryReport_NoInjuryDialog_Text", resourceCulture);
            }
        }
        
        public static string InjuryReport_NoInjuryDialog_Title {
            get {
                return ResourceManager.GetString("InjuryReport_NoInjuryDialog_Title", resourceCulture);
            }
        }
        
        public static string InjuryReport_Occupation_Placeholder {
            get {
                return ResourceManager.GetString("InjuryReport_Occupation_Placeholder", resourceCulture);
            }
        }
        
        public static string InjuryReport_Occupation_RequiredErrorMessage {
            get {
                return ResourceManager.GetString("InjuryReport_Occupation_RequiredErrorMessage", resourceCulture);
            }
        }
        
        public static string InjuryReport_OtherEmployer_AddAnotherEmployer {
            get {
                return ResourceManager.GetString("InjuryReport_OtherEmployer_AddAnotherEmployer", resourceCulture);
            }
        }
        
        public static string InjuryReport_OtherEmployer_AddButton {
            get {
                return ResourceManager.GetString("InjuryReport_OtherEmployer_AddButton", resourceCulture);
            }
        }
        
        public static string InjuryReport_OtherEmployer_BusinessName {
            get {
                return ResourceManager.GetString("InjuryReport_OtherEmployer_BusinessName", resourceCulture);
            }
        }
        
        public static string InjuryReport_OtherEmployer_DeleteButton {
            get {
                return ResourceManager.GetString("InjuryReport_OtherEmployer_DeleteButton", resourceCulture);
            }
        }
        
        public static string InjuryReport_OtherEmployer_DetailsText {
            get {
                return ResourceManager.GetString("InjuryReport_OtherEmployer_DetailsText", resourceCulture);
            }
        }
        
        public static string InjuryReport_OtherEmployer_DuplicateError {
            get {
                return ResourceManager.GetString("InjuryReport_OtherEmployer_DuplicateError", resourceCulture);
            }
        }
        
        public static string InjuryReport_OtherEmployer_EditButton {
            get {
                return ResourceManager.GetString("InjuryReport_OtherEmployer_EditButton", resourceCulture);
            }
        }
        
        public static string InjuryReport_OtherEmployer_EditEmployerHeading {
            get {
                return ResourceManager.GetString("InjuryReport_OtherEmployer_EditEmployerHeading", resourceCulture);
            }
        }
        
        public static string InjuryReport_OtherEmployer_NewEmployerHeading {
            get {
                return ResourceManager.GetString("InjuryReport_OtherEmployer_NewEmployerHeading", resourceCulture);
            }
        }
        
        public static string InjuryReport_OtherEmployer_SaveButton {
            get {
                return ResourceManager.GetString("InjuryReport_OtherEmployer_SaveButton", resourceCulture);
            }
        }
        
        public static string InjuryReport_OtherEmployer_SupervisorsPhoneNumber {
            get {
                return ResourceManager.GetString("InjuryReport_OtherEmployer_SupervisorsPhoneNumber", resourceCulture);
            }
        }
        
        public static string InjuryReport_OtherEmployer_WillEmployersBeContacted {
            get {
                return ResourceManager.GetString("InjuryReport_OtherEmployer_WillEmployersBeContacted", resourceCulture);
            }
        }
        
        public static string InjuryReport_OutsideAlberta_TooltipText {
            get {
                return ResourceManager.GetString("InjuryReport_OutsideAlberta_TooltipText", resourceCulture);
            }
        }
        
        public static string InjuryReport_PayPeriod_Daily {
            get {
                return ResourceManager.GetString("InjuryReport_PayPeriod_Daily", resourceCulture);
            }
        }
        
        public static string InjuryReport_PayPeriod_Hourly {
            get {
                return ResourceManager.GetString("InjuryReport_PayPeriod_Hourly", resourceCulture);
            }
        }
        
        public static string InjuryReport_PayPeriod_Monthly {
            get {
                return ResourceManager.GetString("InjuryReport_PayPeriod_Monthly", resourceCulture);
            }
        }
        
        public static string InjuryReport_PayPeriod_Other {
            get {
                return ResourceManager.GetString("InjuryReport_PayPeriod_Other", resourceCulture);
            }
        }
        
        public static string InjuryReport_PayPeriod_Weekly {
            get {
                return ResourceManager.GetString("InjuryReport_PayPeriod_Weekly", resourceCulture);
            }
        }
        
        public static string InjuryReport_PayPeriod_Yearly {
            get {
                return ResourceManager.GetString("InjuryReport_PayPeriod_Yearly", resourceCulture);
            }
        }
        
        public static string InjuryReport_Placeholder_CurrentWorkDuties {
            get {
                return ResourceManager.GetString("InjuryReport_Placeholder_CurrentWorkDuties", resourceCulture);
            }
        }
        
        public static string InjuryReport_Placeholder_DateReturnedToWork {
            get {
                return ResourceManager.GetString("InjuryReport_Placeholder_DateReturnedToWork", resourceCulture);
            }
        }
        
        public static string InjuryReport_Placeholder_FirstDayOfMissedWork {
            get {
                return ResourceManager.GetString("InjuryReport_Placeholder_FirstDayOfMissedWork", resourceCulture);
            }
        }
        
        public static string InjuryReport_SaveDraftError {
            get {
                return ResourceManager.GetString("InjuryReport_SaveDraftError", resourceCulture);
            }
        }
        
        public static string InjuryReport_SinPage_ErrorMessage {
            get {
                return ResourceManager.GetString("InjuryReport_SinPage_ErrorMessage", resourceCulture);
            }
        }
        
        public static string InjuryReport_SinPage_Heading {
            get {
                return ResourceManager.GetString("InjuryReport_SinPage_Heading", resourceCulture);
            }
        }
        
        public static string InjuryReport_SinPage_SinPlaceholder {
            get {
                return ResourceManager.GetString("InjuryReport_SinPage_SinPlaceholder", resourceCulture);
            }
        }
        
        public static string InjuryReport_SinPage_Tooltip {
            get {
                return ResourceManager.GetString("InjuryReport_SinPage_Tooltip", resourceCulture);
            }
        }
        
        public static string InjuryReport_SinPage_TooltipText {
            get {
                return ResourceManager.GetString("InjuryReport_SinPage_TooltipText", resourceCulture);
            }
        }
        
        public static string InjuryReport_StartANewClaimButton {
            get {
                return ResourceManager.GetString("InjuryReport_StartANewClaimButton", resourceCulture);
            }
        }
        
        public static string InjuryReport_StartOverButton {
            get {
                return ResourceManager.GetString("InjuryReport_StartOverButton", resourceCulture);
            }
        }
        
        public static string InjuryReport_SubmissionError {
            get {
                return ResourceManager.GetString("InjuryReport_SubmissionError", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_CommentsPlaceholder {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_CommentsPlaceholder", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_ConfirmCancelNegative {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_ConfirmCancelNegative", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_ConfirmCancelPositive {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_ConfirmCancelPositive", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_ConfirmCancelText {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_ConfirmCancelText", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_ConfirmCancelTitle {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_ConfirmCancelTitle", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_ConfirmSaveAsDraftText {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_ConfirmSaveAsDraftText", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_ConfirmSaveAsDraftTitle {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_ConfirmSaveAsDraftTitle", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_DateOfAccidentLabel {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_DateOfAccidentLabel", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_EarningsLabel {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_EarningsLabel", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_HoursPerWeekLabel {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_HoursPerWeekLabel", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_MentalHealthConcernInjury {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_MentalHealthConcernInjury", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_PayPeriodLabel {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_PayPeriodLabel", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_RateOfPayLabel {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_RateOfPayLabel", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_ReturnToWorkDateLabel {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_ReturnToWorkDateLabel", resourceCulture);
            }
        }
        
        public static string InjuryReport_Summary_TypeOfInjuryLabel {
            get {
                return ResourceManager.GetString("InjuryReport_Summary_TypeOfInjuryLabel", resourceCulture);
            }
        }
        
        public static string InjuryReport_SummaryScreen_CancelButton {
            get {
                return ResourceManager.GetString("InjuryReport_SummaryScreen_CancelButton", resourceCulture);
            }
        }
        
        public static string InjuryReport_SummaryScreen_SubmitButton {
            get {
                return ResourceManager.GetString("InjuryReport_SummaryScreen_SubmitButton", resourceCulture);
            }
        }
        
        public static string InjuryReport_TellusYourTreatment_TreatmentDetail {
            get {
                return ResourceManager.GetString("InjuryReport_TellusYourTreatment_TreatmentDetail", resourceCulture);
            }
        }
        
        public static string InjuryReport_Terms_ConfirmCancelNegative {
            get {
                return ResourceManager.GetString("InjuryReport_Terms_ConfirmCancelNegative", resourceCulture);
            }
        }
        
        public static string InjuryReport_Terms_ConfirmCancelPositive {
            get {
                return ResourceManager.GetString("InjuryReport_Terms_ConfirmCancelPositive", resourceCulture);
            }
        }
        
        public static string InjuryReport_Terms_ConfirmCancelText {
            get {
                return ResourceManager.GetString("InjuryReport_Terms_ConfirmCancelText", resourceCulture);
            }
        }
        
        public static string InjuryReport_Terms_ConfirmCancelTitle {
            get {
                return ResourceManager.GetString("InjuryReport_Terms_ConfirmCancelTitle", resourceCulture);
            }
        }
        
        public static string InjuryReport_Title {
            get {
                return ResourceManager.GetString("InjuryReport_Title", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhatWasInjured_AddInjuryButtonLabel {
            get {
                return ResourceManager.GetString("InjuryReport_WhatWasInjured_AddInjuryButtonLabel", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhatWasInjured_EditButtonLabel {
            get {
                return ResourceManager.GetString("InjuryReport_WhatWasInjured_EditButtonLabel", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhatWasInjured_InjuredBodyPart {
            get {
                return ResourceManager.GetString("InjuryReport_WhatWasInjured_InjuredBodyPart", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhatWasInjured_InjuredBodyPartInfo {
            get {
                return ResourceManager.GetString("InjuryReport_WhatWasInjured_InjuredBodyPartInfo", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhatWasInjured_InjuredBodySide {
            get {
                return ResourceManager.GetString("InjuryReport_WhatWasInjured_InjuredBodySide", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhatWasInjured_InjuryLimitMessage {
            get {
                return ResourceManager.GetString("InjuryReport_WhatWasInjured_InjuryLimitMessage", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhatWasInjured_NoInjuryText {
            get {
                return ResourceManager.GetString("InjuryReport_WhatWasInjured_NoInjuryText", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhatWasInjured_PrimaryInjuryLabel {
            get {
                return ResourceManager.GetString("InjuryReport_WhatWasInjured_PrimaryInjuryLabel", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhatWasInjured_PrimaryInjuryText {
            get {
                return ResourceManager.GetString("InjuryReport_WhatWasInjured_PrimaryInjuryText", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhatWasInjured_TypeOfInjury {
            get {
                return ResourceManager.GetString("InjuryReport_WhatWasInjured_TypeOfInjury", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhenGoBackToWork_2To6Months {
            get {
                return ResourceManager.GetString("InjuryReport_WhenGoBackToWork_2To6Months", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhenGoBackToWork_2To8Weeks {
            get {
                return ResourceManager.GetString("InjuryReport_WhenGoBackToWork_2To8Weeks", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhenGoBackToWork_2Weeks {
            get {
                return ResourceManager.GetString("InjuryReport_WhenGoBackToWork_2Weeks", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhenGoBackToWork_IDontKnow {
            get {
                return ResourceManager.GetString("InjuryReport_WhenGoBackToWork_IDontKnow", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhenGoBackToWork_MoreThan6Months {
            get {
                return ResourceManager.GetString("InjuryReport_WhenGoBackToWork_MoreThan6Months", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhoIsYourEmployer_BusinessName {
            get {
                return ResourceManager.GetString("InjuryReport_WhoIsYourEmployer_BusinessName", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhoIsYourEmployer_SupervisorsEmail {
            get {
                return ResourceManager.GetString("InjuryReport_WhoIsYourEmployer_SupervisorsEmail", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhoIsYourEmployer_SupervisorsName {
            get {
                return ResourceManager.GetString("InjuryReport_WhoIsYourEmployer_SupervisorsName", resourceCulture);
            }
        }
        
        public static string InjuryReport_WhoIsYourEmployer_SupervisorsPhone {
            get {
                return ResourceManager.GetString("InjuryReport_WhoIsYourEmployer_SupervisorsPhone", resourceCulture);
            }
        }
        
        public static string InjuryReport_WillEmployersBeContact_Text {
            get {
                return ResourceManager.GetString("InjuryReport_WillEmployersBeContact_Text", resourceCulture);
            }
        }
        
        public static string InjuryReport_WillEmployersBeContact_Title {
            get {
                return ResourceManager.GetString("InjuryReport_WillEmployersBeContact_Title", resourceCulture);
            }
        }
        
        public static string InjuryReport_WorkDuties_Full {
            get {
                return ResourceManager.GetString("InjuryReport_WorkDuties_Full", resourceCulture);
            }
        }
        
        public static string InjuryReport_WorkDuties_Partial {
            get {
                return ResourceManager.GetString("InjuryReport_WorkDuties_Partial", resourceCulture);
            }
        }
        
        public static string Label_T5RequestSelectionPage_YearsErrorMessage {
            get {
                return ResourceManager.GetString("Label_T5RequestSelectionPage_YearsErrorMessage", resourceCulture);
            }
        }
        
        public static string Letters_Title {
            get {
                return ResourceManager.GetString("Letters_Title", resourceCulture);
            }
        }
        
        public static string LetterScreen_CRWSFailed {
            get {
                return ResourceManager.GetString("LetterScreen_CRWSFailed", resourceCulture);
            }
        }
        
        public static string LetterScreen_LetterVisibilityText {
            get {
                return ResourceManager.GetString("LetterScreen_LetterVisibilityText", resourceCulture);
            }
        }
        
        public static string LetterScreen_NoLettersText {
            get {
                return ResourceManager.GetString("LetterScreen_NoLettersText", resourceCulture);
            }
        }
        
        public static string LetterScreen_OldLetterLinkText {
            get {
                return ResourceManager.GetString("LetterScreen_OldLetterLinkText", resourceCulture);
            }
        }
        
        public static string LetterScreen_OldLetterText {
            get {
                return ResourceManager.GetString("LetterScreen_OldLetterText", resourceCulture);
            }
        }
        
        public static string LetterScreen_Title {
            get {
                return ResourceManager.GetString("LetterScreen_Title", resourceCulture);
            }
        }
        
        public static string LetterScreen_ViewLetterText {
            get {
                return ResourceManager.GetString("LetterScreen_ViewLetterText", resourceCulture);
            }
        }
        
        public static string LoadingView_Text {
            get {
                return ResourceManager.GetString("LoadingView_Text", resourceCulture);
            }
        }
        
        public static string Login_BiometricEnrollmentChanged {
            get {
                return ResourceManager.GetString("Login_BiometricEnrollmentChanged", resourceCulture);
            }
        }
        
        public static string Login_BiometricFallbackOption {
            get {
                return ResourceManager.GetString("Login_BiometricFallbackOption", resourceCulture);
            }
        }
        
        public static string Login_Copyright {
            get {
                return ResourceManager.GetString("Login_Copyright", resourceCulture);
            }
        }
        
        public static string Login_EmailFieldPlaceholder {
            get {
                return ResourceManager.GetString("Login_EmailFieldPlaceholder", resourceCulture);
            }
        }
        
        public static string Login_ErrorAlertTitle {
            get {
                return ResourceManager.GetString("Login_ErrorAlertTitle", resourceCulture);
            }
        }
        
        public static string Login_ErrorBiometricCredentialsDoNotMatch {
            get {
                return ResourceManager.GetString("Login_ErrorBiometricCredentialsDoNotMatch", resourceCulture);
            }
        }
        
        public static string Login_ErrorClientInitialization {
            get {
                return ResourceManager.GetString("Login_ErrorClientInitialization", resourceCulture);
            }
        }
        
        public static string Login_ErrorDefault {
            get {
                return ResourceManager.GetString("Login_ErrorDefault", resourceCulture);
            }
        }
        
        public static string Login_ErrorExceededFailedLoginAttempts {
            get {
                return ResourceManager.GetString("Login_ErrorExceededFailedLoginAttempts", resourceCulture);
            }
        }
        
        public static string Login_ErrorInvalidToken {
            get {
                return ResourceManager.GetString("Login_ErrorInvalidToken", resourceCulture);
            }
        }
        
        public static string Login_ErrorInvalidUsernameOrPassword {
            get {
                return ResourceManager.GetString("Login_ErrorInvalidUsernameOrPassword", resourceCulture);
            }
        }
        
        public static string Login_ErrorMissingCredentials {
            get {
                return ResourceManager.GetString("Login_ErrorMissingCredentials", resourceCulture);
            }
        }
        
        public static string Login_ErrorTemporaryPasswordExpired {
            get {
                return ResourceManager.GetString("Login_ErrorTemporaryPasswordExpired", resourceCulture);
            }
        }
        
        public static string Login_ErrorUnknown {
            get {
                return ResourceManager.GetString("Login_ErrorUnknown", resourceCulture);
            }
        }
        
        public static string Login_ForgotPasswordButton {
            get {
                return ResourceManager.GetString("Login_ForgotPasswordButton", resourceCulture);
            }
        }
        
        public static string Login_GenericBiometric {
            get {
                return ResourceManager.GetString("Login_GenericBiometric", resourceCulture);
            }
        }
        
        public static string Login_HeadingText {
            get {
                return ResourceManager.GetString("Login_HeadingText", resourceCulture);
            }
        }
    }
}
