namespace Pelraro.Jalmenia.Mobile.resx {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class GarvorioResources {

        public static string Login_LogInButton {
            get {
                return ResourceManager.GetString("Login_LogInButton", resourceCulture);
            }
        }

        public static string Login_LoginFaceId {
            get {
                return ResourceManager.GetString("Login_LoginFaceId", resourceCulture);
            }
        }

        public static string Login_LoginHelpButton {
            get {
                return ResourceManager.GetString("Login_LoginHelpButton", resourceCulture);
            }
        }

        public static string Login_LoginPasswordButton {
            get {
                return ResourceManager.GetString("Login_LoginPasswordButton", resourceCulture);
            }
        }

        public static string Login_LoginTouchId {
            get {
                return ResourceManager.GetString("Login_LoginTouchId", resourceCulture);
            }
        }

        public static string Login_OutageText {
            get {
                return ResourceManager.GetString("Login_OutageText", resourceCulture);
            }
        }

        public static string Login_PasswordFieldPlaceholder {
            get {
                return ResourceManager.GetString("Login_PasswordFieldPlaceholder", resourceCulture);
            }
        }

        public static string Login_RegisterButton {
            get {
                return ResourceManager.GetString("Login_RegisterButton", resourceCulture);
            }
        }

        public static string Login_RegisterLabelText {
            get {
                return ResourceManager.GetString("Login_RegisterLabelText", resourceCulture);
            }
        }

        public static string Login_RememberEmailToggleLabel {
            get {
                return ResourceManager.GetString("Login_RememberEmailToggleLabel", resourceCulture);
            }
        }

        public static string Login_ScheduledMaintenance {
            get {
                return ResourceManager.GetString("Login_ScheduledMaintenance", resourceCulture);
            }
        }

        public static string Login_UpgradeRequiredText {
            get {
                return ResourceManager.GetString("Login_UpgradeRequiredText", resourceCulture);
            }
        }

        public static string Login_UpgradeRequiredTitle {
            get {
                return ResourceManager.GetString("Login_UpgradeRequiredTitle", resourceCulture);
            }
        }

        public static string Loging_ErrorAlertClose {
            get {
                return ResourceManager.GetString("Loging_ErrorAlertClose", resourceCulture);
            }
        }

        public static string LoginHelp_IncorrectEmailAutoCompleteTip {
            get {
                return ResourceManager.GetString("LoginHelp_IncorrectEmailAutoCompleteTip", resourceCulture);
            }
        }

        public static string LoginHelp_IncorrectEmailFormatTip {
            get {
                return ResourceManager.GetString("LoginHelp_IncorrectEmailFormatTip", resourceCulture);
            }
        }

        public static string LoginHelp_IncorrectEmailHeader {
            get {
                return ResourceManager.GetString("LoginHelp_IncorrectEmailHeader", resourceCulture);
            }
        }

        public static string LoginHelp_ResetPasswordButton {
            get {
                return ResourceManager.GetString("LoginHelp_ResetPasswordButton", resourceCulture);
            }
        }

        public static string LoginHelp_ResetPasswordPrompt {
            get {
                return ResourceManager.GetString("LoginHelp_ResetPasswordPrompt", resourceCulture);
            }
        }

        public static string LoginHelp_Title {
            get {
                return ResourceManager.GetString("LoginHelp_Title", resourceCulture);
            }
        }

        public static string MedicalAssessment_Capability {
            get {
                return ResourceManager.GetString("MedicalAssessment_Capability", resourceCulture);
            }
        }

        public static string MedicalAssessment_CapabilityStatus {
            get {
                return ResourceManager.GetString("MedicalAssessment_CapabilityStatus", resourceCulture);
            }
        }

        public static string MedicalAssessment_CompleteQuestionnaireLabelText {
            get {
                return ResourceManager.GetString("MedicalAssessment_CompleteQuestionnaireLabelText", resourceCulture);
            }
        }

        public static string MedicalAssessment_Content_Capabilities {
            get {
                return ResourceManager.GetString("MedicalAssessment_Content_Capabilities", resourceCulture);
            }
        }

        public static string MedicalAssessment_Content_PhysicalAbilities {
            get {
                return ResourceManager.GetString("MedicalAssessment_Content_PhysicalAbilities", resourceCulture);
            }
        }

        public static string MedicalAssessment_Content_Workplace {
            get {
                return ResourceManager.GetString("MedicalAssessment_Content_Workplace", resourceCulture);
            }
        }

        public static string MedicalAssessment_NoteText {
            get {
                return ResourceManager.GetString("MedicalAssessment_NoteText", resourceCulture);
            }
        }

        public static string MedicalAssessment_Practitioner {
            get {
                return ResourceManager.GetString("MedicalAssessment_Practitioner", resourceCulture);
            }
        }

        public static string MedicalAssessment_ReportDate {
            get {
                return ResourceManager.GetString("MedicalAssessment_ReportDate", resourceCulture);
            }
        }

        public static string MedicalAssessment_Title {
            get {
                return ResourceManager.GetString("MedicalAssessment_Title", resourceCulture);
            }
        }

        public static string MedicationExpenseReceipt_Tootip_Text {
            get {
                return ResourceManager.GetString("MedicationExpenseReceipt_Tootip_Text", resourceCulture);
            }
        }

        public static string Menu_ConfirmSignoutText {
            get {
                return ResourceManager.GetString("Menu_ConfirmSignoutText", resourceCulture);
            }
        }

        public static string Menu_ConfirmSignoutTitle {
            get {
                return ResourceManager.GetString("Menu_ConfirmSignoutTitle", resourceCulture);
            }
        }

        public static string Menu_SignOut_NoButtonText {
            get {
                return ResourceManager.GetString("Menu_SignOut_NoButtonText", resourceCulture);
            }
        }

        public static string Menu_SignOut_YesButtonText {
            get {
                return ResourceManager.GetString("Menu_SignOut_YesButtonText", resourceCulture);
            }
        }

        public static string Menu_SignoutButton {
            get {
                return ResourceManager.GetString("Menu_SignoutButton", resourceCulture);
            }
        }

        public static string ModifiedWork_Education_Popup_Message1 {
            get {
                return ResourceManager.GetString("ModifiedWork_Education_Popup_Message1", resourceCulture);
            }
        }

        public static string ModifiedWork_Education_Popup_Message2 {
            get {
                return ResourceManager.GetString("ModifiedWork_Education_Popup_Message2", resourceCulture);
            }
        }

        public static string ModifiedWork_Education_Popup_Message3 {
            get {
                return ResourceManager.GetString("ModifiedWork_Education_Popup_Message3", resourceCulture);
            }
        }

        public static string ModifiedWork_EducationPopup_Button {
            get {
                return ResourceManager.GetString("ModifiedWork_EducationPopup_Button", resourceCulture);
            }
        }

        public static string ModifiedWork_NotRightNowLabel {
            get {
                return ResourceManager.GetString("ModifiedWork_NotRightNowLabel", resourceCulture);
            }
        }
        public static string NoClaimSetup_Header {
            get {
                return ResourceManager.GetString("NoClaimSetup_Header", resourceCulture);
            }
        }

        public static string NoSavedProvider_InfoPopupReturnButtonText {
            get {
                return ResourceManager.GetString("NoSavedProvider_InfoPopupReturnButtonText", resourceCulture);
            }
        }

        public static string NoSavedProvider_InfoPopupText {
            get {
                return ResourceManager.GetString("NoSavedProvider_InfoPopupText", resourceCulture);
            }
        }

        public static string Notifications_Confirm_SIN_CommandString {
            get {
                return ResourceManager.GetString("Notifications_Confirm_SIN_CommandString", resourceCulture);
            }
        }

        public static string Notifications_DirectPharmacyBillingAvailable {
            get {
                return ResourceManager.GetString("Notifications_DirectPharmacyBillingAvailable", resourceCulture);
            }
        }

        public static string Notifications_NewLetterBodyText {
            get {
                return ResourceManager.GetString("Notifications_NewLetterBodyText", resourceCulture);
            }
        }

        public static string Notifications_NewLetterCommandString {
            get {
                return ResourceManager.GetString("Notifications_NewLetterCommandString", resourceCulture);
            }
        }

        public static string Notifications_NewLetterUpdated {
            get {
                return ResourceManager.GetString("Notifications_NewLetterUpdated", resourceCulture);
            }
        }

        public static string Notifications_NoNotificationsText {
            get {
                return ResourceManager.GetString("Notifications_NoNotificationsText", resourceCulture);
            }
        }

        public static string Notifications_PharmacyBillingNewLetterBodyText {
            get {
                return ResourceManager.GetString("Notifications_PharmacyBillingNewLetterBodyText", resourceCulture);
            }
        }

        public static string Notifications_PTNudge_BodyText {
            get {
                return ResourceManager.GetString("Notifications_PTNudge_BodyText", resourceCulture);
            }
        }

        public static string Notifications_PTNudge_CommandString {
            get {
                return ResourceManager.GetString("Notifications_PTNudge_CommandString", resourceCulture);
            }
        }

        public static string Notifications_PTNudge_Title {
            get {
                return ResourceManager.GetString("Notifications_PTNudge_Title", resourceCulture);
            }
        }

        public static string Notifications_RecencyTextToday {
            get {
                return ResourceManager.GetString("Notifications_RecencyTextToday", resourceCulture);
            }
        }

        public static string Notifications_RemoveBody {
            get {
                return ResourceManager.GetString("Notifications_RemoveBody", resourceCulture);
            }
        }

        public static string Notifications_RemoveConfirmationNegative {
            get {
                return ResourceManager.GetString("Notifications_RemoveConfirmationNegative", resourceCulture);
            }
        }

        public static string Notifications_RemoveConfirmationPositive {
            get {
                return ResourceManager.GetString("Notifications_RemoveConfirmationPositive", resourceCulture);
            }
        }

        public static string Notifications_RemoveTitle {
            get {
                return ResourceManager.GetString("Notifications_RemoveTitle", resourceCulture);
            }
        }

        public static string Notifications_Request_New_T5_CommandString {
            get {
                return ResourceManager.GetString("Notifications_Request_New_T5_CommandString", resourceCulture);
            }
        }

        public static string Notifications_Title {
            get {
                return ResourceManager.GetString("Notifications_Title", resourceCulture);
            }
        }

        public static string Notifications_TreatmentPlanApproved {
            get {
                return ResourceManager.GetString("Notifications_TreatmentPlanApproved", resourceCulture);
            }
        }

        public static string Notifications_TreatmentPlanBodyText {
            get {
                return ResourceManager.GetString("Notifications_TreatmentPlanBodyText", resourceCulture);
            }
        }

        public static string Notifications_TreatmentPlanCommandString {
            get {
                return ResourceManager.GetString("Notifications_TreatmentPlanCommandString", resourceCulture);
            }
        }

        public static string Notifications_TreatmentPlanUpdated {
            get {
                return ResourceManager.GetString("Notifications_TreatmentPlanUpdated", resourceCulture);
            }
        }

        public static string Notifications_TreatmentPreApproved {
            get {
                return ResourceManager.GetString("Notifications_TreatmentPreApproved", resourceCulture);
            }
        }

        public static string Notifications_TreatmentPreApprovedBodyText {
            get {
                return ResourceManager.GetString("Notifications_TreatmentPreApprovedBodyText", resourceCulture);
            }
        }

        public static string Open_Source_LibrariesText {
            get {
                return ResourceManager.GetString("Open_Source_LibrariesText", resourceCulture);
            }
        }

        public static string PasswordChange_ErrorConfirmNotMatch {
            get {
                return ResourceManager.GetString("PasswordChange_ErrorConfirmNotMatch", resourceCulture);
            }
        }

        public static string PasswordChange_ErrorConfirmPassword {
            get {
                return ResourceManager.GetString("PasswordChange_ErrorConfirmPassword", resourceCulture);
            }
        }

        public static string PasswordChange_ErrorInvalidPassword {
            get {
                return ResourceManager.GetString("PasswordChange_ErrorInvalidPassword", resourceCulture);
            }
        }

        public static string PasswordChange_ErrorNewCannotMatchOld {
            get {
                return ResourceManager.GetString("PasswordChange_ErrorNewCannotMatchOld", resourceCulture);
            }
        }

        public static string PasswordChange_ErrorNoCurrentPassword {
            get {
                return ResourceManager.GetString("PasswordChange_ErrorNoCurrentPassword", resourceCulture);
            }
        }

        public static string PasswordChange_ErrorNoNewPassword {
            get {
                return ResourceManager.GetString("PasswordChange_ErrorNoNewPassword", resourceCulture);
            }
        }

        public static string PasswordChange_ErrorPasswordCannotBeEmail {
            get {
                return ResourceManager.GetString("PasswordChange_ErrorPasswordCannotBeEmail", resourceCulture);
            }
        }

        public static string PasswordChange_ErrorPasswordTooShort {
            get {
                return ResourceManager.GetString("PasswordChange_ErrorPasswordTooShort", resourceCulture);
            }
        }

        public static string PasswordChange_PageErrorInvalidPassword {
            get {
                return ResourceManager.GetString("PasswordChange_PageErrorInvalidPassword", resourceCulture);
            }
        }

        public static string PasswordChange_SignoutMessage {
            get {
                return ResourceManager.GetString("PasswordChange_SignoutMessage", resourceCulture);
            }
        }

        public static string PasswordChange_SubHeader {
            get {
                return ResourceManager.GetString("PasswordChange_SubHeader", resourceCulture);
            }
        }

        public static string PasswordChange_TempPasswordSignoutMessage {
            get {
                return ResourceManager.GetString("PasswordChange_TempPasswordSignoutMessage", resourceCulture);
            }
        }
        
        public static string PasswordChangeConfirmation_CloseButton {
            get {
                return ResourceManager.GetString("PasswordChangeConfirmation_CloseButton", resourceCulture);
            }
        }

        public static string PasswordChangeConfirmation_SubText {
            get {
                return ResourceManager.GetString("PasswordChangeConfirmation_SubText", resourceCulture);
            }
        }

        public static string PasswordChangeConfirmation_Text {
            get {
                return ResourceManager.GetString("PasswordChangeConfirmation_Text", resourceCulture);
            }
        }

        public static string Payments_ClaimNumberLabel {
            get {
                return ResourceManager.GetString("Payments_ClaimNumberLabel", resourceCulture);
            }
        }

        public static string Payments_EmptyListLabel {
            get {
                return ResourceManager.GetString("Payments_EmptyListLabel", resourceCulture);
            }
        }

        public static string Payments_FromDateLabel {
            get {
                return ResourceManager.GetString("Payments_FromDateLabel", resourceCulture);
            }
        }

        public static string Payments_InProcessPaymentDisclaimer {
            get {
                return ResourceManager.GetString("Payments_InProcessPaymentDisclaimer", resourceCulture);
            }
        }

        public static string Payments_IssuedDateLabel {
            get {
                return ResourceManager.GetString("Payments_IssuedDateLabel", resourceCulture);
            }
        }

        public static string Payments_SubHeading {
            get {
                return ResourceManager.GetString("Payments_SubHeading", resourceCulture);
            }
        }

        public static string Payments_Title {
            get {
                return ResourceManager.GetString("Payments_Title", resourceCulture);
            }
        }

        public static string Payments_ToDateLabel {
            get {
                return ResourceManager.GetString("Payments_ToDateLabel", resourceCulture);
            }
        }

        public static string Photo_ButtonText {
            get {
                return ResourceManager.GetString("Photo_ButtonText", resourceCulture);
            }
        }

        public static string Physiotherapy_Text {
            get {
                return ResourceManager.GetString("Physiotherapy_Text", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_CancelButtonText {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_CancelButtonText", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_ClaimNumber_DOA_Label {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_ClaimNumber_DOA_Label", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_Label {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_Label", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_NoResponse_Label {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_NoResponse_Label", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_NoResponse_Lable {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_NoResponse_Lable", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_NoResponse_MainSuccessText {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_NoResponse_MainSuccessText", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_NoResponse_SubSuccessText {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_NoResponse_SubSuccessText", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_NotSureResponse_MainSuccessText {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_NotSureResponse_MainSuccessText", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_NotSureResponse_SubSuccessText {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_NotSureResponse_SubSuccessText", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_Question_Label {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_Question_Label", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_Response_ReturnToDashboardText {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_Response_ReturnToDashboardText", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_SelectOptionError_Text {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_SelectOptionError_Text", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_SubmitButtonText {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_SubmitButtonText", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_Title {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_Title", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_UnsureResponse_Label {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_UnsureResponse_Label", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_Upcoming_Label {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_Upcoming_Label", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_YesResponse_Label {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_YesResponse_Label", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_YesResponse_MainSuccessText {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_YesResponse_MainSuccessText", resourceCulture);
            }
        }

        public static string PhysioTreatmentPlan_YesResponse_SubSuccessText {
            get {
                return ResourceManager.GetString("PhysioTreatmentPlan_YesResponse_SubSuccessText", resourceCulture);
            }
        }

        public static string PolicyConsultation_Heading {
            get {
                return ResourceManager.GetString("PolicyConsultation_Heading", resourceCulture);
            }
        }
        public static string PolicyConsultation_Para1 {
            get {
                return ResourceManager.GetString("PolicyConsultation_Para1", resourceCulture);
            }
        }
        public static string PolicyConsultation_Para2 {
            get {
                return ResourceManager.GetString("PolicyConsultation_Para2", resourceCulture);
            }
        }
        public static string PolicyConsultation_SubscribeButton {
            get {
                return ResourceManager.GetString("PolicyConsultation_SubscribeButton", resourceCulture);
            }
        }
        public static string PolicyConsultation_Title {
            get {
                return ResourceManager.GetString("PolicyConsultation_Title", resourceCulture);
            }
        }
        public static string PolicyConsultation_UnsubscribeButton {
            get {
                return ResourceManager.GetString("PolicyConsultation_UnsubscribeButton", resourceCulture);
            }
        }
        public static string PolicyConsultationConfirmation_SubText {
            get {
                return ResourceManager.GetString("PolicyConsultationConfirmation_SubText", resourceCulture);
            }
        }
        public static string PolicyConsultationConfirmation_Text {
            get {
                return ResourceManager.GetString("PolicyConsultationConfirmation_Text", resourceCulture);
            }
        }
        public static string PolicyConsultationUnsubscribeConfirmation_SubText {
            get {
                return ResourceManager.GetString("PolicyConsultationUnsubscribeConfirmation_SubText", resourceCulture);
            }
        }
        public static string PolicyConsultationUnsubscribeConfirmation_Text {
            get {
                return ResourceManager.GetString("PolicyConsultationUnsubscribeConfirmation_Text", resourceCulture);
            }
        }
        public static string ProfileSubMenu_ContactInfo {
            get {
                return ResourceManager.GetString("ProfileSubMenu_ContactInfo", resourceCulture);
            }
        }

        public static string Provider_AddFavouriteProviderInfoPopupBodyText {
            get {
                return ResourceManager.GetString("Provider_AddFavouriteProviderInfoPopupBodyText", resourceCulture);
            }
        }

        public static string Provider_AddFavouriteProviderInfoPopupOptionText {
            get {
                return ResourceManager.GetString("Provider_AddFavouriteProviderInfoPopupOptionText", resourceCulture);
            }
        }

        public static string Provider_AddFavouriteProviderInfoPopupTitleText {
            get {
                return ResourceManager.GetString("Provider_AddFavouriteProviderInfoPopupTitleText", resourceCulture);
            }
        }

        public static string Provider_RemoveFavouriteProviderInfoPopup_KeepOptionText {
            get {
                return ResourceManager.GetString("Provider_RemoveFavouriteProviderInfoPopup_KeepOptionText", resourceCulture);
            }
        }

        public static string Provider_RemoveFavouriteProviderInfoPopup_RemoveOptionText {
            get {
                return ResourceManager.GetString("Provider_RemoveFavouriteProviderInfoPopup_RemoveOptionText", resourceCulture);
            }
        }

        public static string Provider_RemoveFavouriteProviderInfoPopupTitleText {
            get {
                return ResourceManager.GetString("Provider_RemoveFavouriteProviderInfoPopupTitleText", resourceCulture);
            }
        }

        public static string Provider_SearchBy_Header {
            get {
                return ResourceManager.GetString("Provider_SearchBy_Header", resourceCulture);
            }
        }

        public static string ProviderNewSearchButton_Text {
            get {
                return ResourceManager.GetString("ProviderNewSearchButton_Text", resourceCulture);
            }
        }

        public static string ProviderSearchButton_Text {
            get {
                return ResourceManager.GetString("ProviderSearchButton_Text", resourceCulture);
            }
        }

        public static string ProviderSearchBy_City_Text {
            get {
                return ResourceManager.GetString("ProviderSearchBy_City_Text", resourceCulture);
            }
        }

        public static string ProviderSearchBy_CityAndClinic_Text {
            get {
                return ResourceManager.GetString("ProviderSearchBy_CityAndClinic_Text", resourceCulture);
            }
        }

        public static string ProviderSearchBy_Clinic_Text {
            get {
                return ResourceManager.GetString("ProviderSearchBy_Clinic_Text", resourceCulture);
            }
        }

        public static string ProviderSearchBy_EmptyProviderList_ErrorMessage {
            get {
                return ResourceManager.GetString("ProviderSearchBy_EmptyProviderList_ErrorMessage", resourceCulture);
            }
        }

        public static string ProviderSearchBy_LocationDistance_Text {
            get {
                return ResourceManager.GetString("ProviderSearchBy_LocationDistance_Text", resourceCulture);
            }
        }

        public static string ProviderSearchBy_PostalCodeOrAddress_NoLocationErrorMessage {
            get {
                return ResourceManager.GetString("ProviderSearchBy_PostalCodeOrAddress_NoLocationErrorMessage", resourceCulture);
            }
        }

        public static string ProviderSearchBy_PostalCodeOrAddress_RequiredErrorMessage {
            get {
                return ResourceManager.GetString("ProviderSearchBy_PostalCodeOrAddress_RequiredErrorMessage", resourceCulture);
            }
        }

        public static string ProviderSearchBy_PostalCodeOrAddress_Text {
            get {
                return ResourceManager.GetString("ProviderSearchBy_PostalCodeOrAddress_Text", resourceCulture);
            }
        }

        public static string ProviderSearchPage_Title {
            get {
                return ResourceManager.GetString("ProviderSearchPage_Title", resourceCulture);
            }
        }

        public static string ProviderSearchResultPage_Title {
            get {
                return ResourceManager.GetString("ProviderSearchResultPage_Title", resourceCulture);
            }
        }

        public static string Receipt_CancelButton {
            get {
                return ResourceManager.GetString("Receipt_CancelButton", resourceCulture);
            }
        }

        public static string Receipt_CancelClickedPopupBody {
            get {
                return ResourceManager.GetString("Receipt_CancelClickedPopupBody", resourceCulture);
            }
        }

        public static string Receipt_CancelClickedPopupTitle {
            get {
                return ResourceManager.GetString("Receipt_CancelClickedPopupTitle", resourceCulture);
            }
        }

        public static string Receipt_ChoosePhotoMethodOption {
            get {
                return ResourceManager.GetString("Receipt_ChoosePhotoMethodOption", resourceCulture);
            }
        }

        public static string Receipt_ClaimPickerLabel {
            get {
                return ResourceManager.GetString("Receipt_ClaimPickerLabel", resourceCulture);
            }
        }

        public static string Receipt_ConfimUploadDataUseText {
            get {
                return ResourceManager.GetString("Receipt_ConfimUploadDataUseText", resourceCulture);
            }
        }

        public static string Receipt_ConfimUploadDataUseTitle {
            get {
                return ResourceManager.GetString("Receipt_ConfimUploadDataUseTitle", resourceCulture);
            }
        }

        public static string Receipt_DescriptionPlaceholder {
            get {
                return ResourceManager.GetString("Receipt_DescriptionPlaceholder", resourceCulture);
            }
        }

        public static string Receipt_ErrorFileNotImage {
            get {
                return ResourceManager.GetString("Receipt_ErrorFileNotImage", resourceCulture);
            }
        }

        public static string Receipt_ErrorFileTooBig {
            get {
                return ResourceManager.GetString("Receipt_ErrorFileTooBig", resourceCulture);
            }
        }

        public static string Receipt_ErrorInvalidChars {
            get {
                return ResourceManager.GetString("Receipt_ErrorInvalidChars", resourceCulture);
            }
        }

        public static string Receipt_ErrorNoClaimNumber {
            get {
                return ResourceManager.GetString("Receipt_ErrorNoClaimNumber", resourceCulture);
            }
        }

        public static string Receipt_ErrorNoImage {
            get {
                return ResourceManager.GetString("Receipt_ErrorNoImage", resourceCulture);
            }
        }

        public static string Receipt_ErrorUploadFailedText {
            get {
                return ResourceManager.GetString("Receipt_ErrorUploadFailedText", resourceCulture);
            }
        }

        public static string Receipt_ErrorUploadFailedTitle {
            get {
                return ResourceManager.GetString("Receipt_ErrorUploadFailedTitle", resourceCulture);
            }
        }

        public static string Receipt_ImagePreviewPlaceholder {
            get {
                return ResourceManager.GetString("Receipt_ImagePreviewPlaceholder", resourceCulture);
            }
        }

        public static string Receipt_IncompatibleCameraAlertCancel {
            get {
                return ResourceManager.GetString("Receipt_IncompatibleCameraAlertCancel", resourceCulture);
            }
        }

        public static string Receipt_IncompatibleCameraAlertText {
            get {
                return ResourceManager.GetString("Receipt_IncompatibleCameraAlertText", resourceCulture);
            }
        }

        public static string Receipt_IncompatibleCameraAlertTitle {
            get {
                return ResourceManager.GetString("Receipt_IncompatibleCameraAlertTitle", resourceCulture);
            }
        }

        public static string Receipt_Instructions {
            get {
                return ResourceManager.GetString("Receipt_Instructions", resourceCulture);
            }
        }

        public static string Receipt_NoEmployerHealthBenefits {
            get {
                return ResourceManager.GetString("Receipt_NoEmployerHealthBenefits", resourceCulture);
            }
        }

        public static string Receipt_NoGoBackButtonText {
            get {
                return ResourceManager.GetString("Receipt_NoGoBackButtonText", resourceCulture);
            }
        }

        public static string Receipt_PhotoLabel {
            get {
                return ResourceManager.GetString("Receipt_PhotoLabel", resourceCulture);
            }
        }

        public static string Receipt_SelectPhotoOption {
            get {
                return ResourceManager.GetString("Receipt_SelectPhotoOption", resourceCulture);
            }
        }

        public static string Receipt_SubmitButton {
            get {
                return ResourceManager.GetString("Receipt_SubmitButton", resourceCulture);
            }
        }

        public static string Receipt_TakePhotoOption {
            get {
                return ResourceManager.GetString("Receipt_TakePhotoOption", resourceCulture);
            }
        }

        public static string Receipt_YesLeaveButtonText {
            get {
                return ResourceManager.GetString("Receipt_YesLeaveButtonText", resourceCulture);
            }
        }

        public static string ReceiptConfirmation_SubText {
            get {
                return ResourceManager.GetString("ReceiptConfirmation_SubText", resourceCulture);
            }
        }

        public static string ReceiptConfirmation_Text {
            get {
                return ResourceManager.GetString("ReceiptConfirmation_Text", resourceCulture);
            }
        }

        public static string RegistrationConfirmation_CloseButton {
            get {
                return ResourceManager.GetString("RegistrationConfirmation_CloseButton", resourceCulture);
            }
        }

        public static string RegistrationConfirmation_Text {
            get {
                return ResourceManager.GetString("RegistrationConfirmation_Text", resourceCulture);
            }
        }

        public static string RegistrationConfirmation_Title {
            get {
                return ResourceManager.GetString("RegistrationConfirmation_Title", resourceCulture);
            }
        }

        public static string RemindMeLater_GotoDashboard {
            get {
                return ResourceManager.GetString("RemindMeLater_GotoDashboard", resourceCulture);
            }
        }

        public static string RemindMeLater_SuccessText {
            get {
                return ResourceManager.GetString("RemindMeLater_SuccessText", resourceCulture);
            }
        }

        public static string RemindMeLater_SuccessTitle {
            get {
                return ResourceManager.GetString("RemindMeLater_SuccessTitle", resourceCulture);
            }
        }

        public static string Request_Your_T5 {
            get {
                return ResourceManager.GetString("Request_Your_T5", resourceCulture);
            }
        }

        public static string Resources_Title {
            get {
                return ResourceManager.GetString("Resources_Title", resourceCulture);
            }
        }

        public static string ReturnToWork_Cancel_Button {
            get {
                return ResourceManager.GetString("ReturnToWork_Cancel_Button", resourceCulture);
            }
        }

        public static string ReturnToWork_ClickSubmit_Label {
            get {
                return ResourceManager.GetString("ReturnToWork_ClickSubmit_Label", resourceCulture);
            }
        }

        public static string ReturnToWork_OtherChk {
            get {
                return ResourceManager.GetString("ReturnToWork_OtherChk", resourceCulture);
            }
        }

        public static string ReturnToWork_PlaceHolder_Editor {
            get {
                return ResourceManager.GetString("ReturnToWork_PlaceHolder_Editor", resourceCulture);
            }
        }

        public static string ReturnToWork_RemindMeLater_Button {
            get {
                return ResourceManager.GetString("ReturnToWork_RemindMeLater_Button", resourceCulture);
            }
        }
    }
}
