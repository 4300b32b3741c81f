namespace Pelraro.Jalmenia.Mobile.resx {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class GarvorioResources {
        
        public static string UpdateUs_RadioButtonOptions_No {
            get {
                return ResourceManager.GetString("UpdateUs_RadioButtonOptions_No", resourceCulture);
            }
        }
        
        public static string UpdateUs_RadioButtonOptions_ReducedHours {
            get {
                return ResourceManager.GetString("UpdateUs_RadioButtonOptions_ReducedHours", resourceCulture);
            }
        }
        
        public static string UpdateUs_RadioButtonOptions_RegularDuties {
            get {
                return ResourceManager.GetString("UpdateUs_RadioButtonOptions_RegularDuties", resourceCulture);
            }
        }
        
        public static string UpdateUs_RadioButtonOptions_Yes {
            get {
                return ResourceManager.GetString("UpdateUs_RadioButtonOptions_Yes", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_ContactMessage {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_ContactMessage", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_ErrorMessage_HaveYouReturnedToWork_Selection {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_ErrorMessage_HaveYouReturnedToWork_Selection", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_ErrorMessage_HaveYouTalkedToYourEmployer_Selection {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_ErrorMessage_HaveYouTalkedToYourEmployer_Selection", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_ErrorMessage_ReturnDate {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_ErrorMessage_ReturnDate", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_ErrorMessage_ReturnDate_Earlier_AccidentDate {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_ErrorMessage_ReturnDate_Earlier_AccidentDate", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_ErrorMessage_ReturnDate_Later_Today {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_ErrorMessage_ReturnDate_Later_Today", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_ErrorMessage_TellUsDuties_Selection {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_ErrorMessage_TellUsDuties_Selection", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_ErrorMessage_TellUsDutiesModifiedDutiesDescription_NotEmpty {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_ErrorMessage_TellUsDutiesModifiedDutiesDescription_NotEmpty", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_ErrorMessage_TellUsHours_Selection {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_ErrorMessage_TellUsHours_Selection", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_ErrorMessage_TellUsHoursReducedHoursDescription_NotEmpty {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_ErrorMessage_TellUsHoursReducedHoursDescription_NotEmpty", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_ErrorMessage_WillReturnDate {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_ErrorMessage_WillReturnDate", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_PlaceHolder_Additional_Details {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_PlaceHolder_Additional_Details", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_PlaceHolder_Additional_Details_Other {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_PlaceHolder_Additional_Details_Other", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_PlaceHolder_Duties {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_PlaceHolder_Duties", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_PlaceHolder_Hours_Scheduled {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_PlaceHolder_Hours_Scheduled", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_PlaceHolder_ModifiedDutiesDescription {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_PlaceHolder_ModifiedDutiesDescription", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_PlaceHolder_ReducedHoursDescription {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_PlaceHolder_ReducedHoursDescription", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_PlaceHolder_Return_Date {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_PlaceHolder_Return_Date", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_Question_HaveYouReturnedToWork {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_Question_HaveYouReturnedToWork", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_Question_HaveYouTalkedToYourEmployer {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_Question_HaveYouTalkedToYourEmployer", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_Question_HaveYouTalkedToYourEmployer_WhenDoYou {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_Question_HaveYouTalkedToYourEmployer_WhenDoYou", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_Question_TellUsDuties {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_Question_TellUsDuties", resourceCulture);
            }
        }
        
        public static string UpdateUs_ReturnToWork_Question_TellUsHours {
            get {
                return ResourceManager.GetString("UpdateUs_ReturnToWork_Question_TellUsHours", resourceCulture);
            }
        }
        
        public static string UserAccount_Heading {
            get {
                return ResourceManager.GetString("UserAccount_Heading", resourceCulture);
            }
        }
        
        public static string UserAccount_PhoneExtensionAbbrv {
            get {
                return ResourceManager.GetString("UserAccount_PhoneExtensionAbbrv", resourceCulture);
            }
        }
        
        public static string UserAccount_SendUpdateButton {
            get {
                return ResourceManager.GetString("UserAccount_SendUpdateButton", resourceCulture);
            }
        }
        
        public static string UserAccountPage_Title {
            get {
                return ResourceManager.GetString("UserAccountPage_Title", resourceCulture);
            }
        }
        
        public static string UserNameChange_ErrorConfirmDoesNotMatch {
            get {
                return ResourceManager.GetString("UserNameChange_ErrorConfirmDoesNotMatch", resourceCulture);
            }
        }
        
        public static string UserNameChange_ErrorConfirmUserName {
            get {
                return ResourceManager.GetString("UserNameChange_ErrorConfirmUserName", resourceCulture);
            }
        }
        
        public static string UserNameChange_ErrorInvalidNewUserName {
            get {
                return ResourceManager.GetString("UserNameChange_ErrorInvalidNewUserName", resourceCulture);
            }
        }
        
        public static string UserNameChange_ErrorInvalidUserName {
            get {
                return ResourceManager.GetString("UserNameChange_ErrorInvalidUserName", resourceCulture);
            }
        }
        
        public static string UserNameChange_ErrorInvalidUserNameOrPassword {
            get {
                return ResourceManager.GetString("UserNameChange_ErrorInvalidUserNameOrPassword", resourceCulture);
            }
        }
        
        public static string UserNameChange_ErrorInvalidUserNameOrPassworPasswordChange_ErrorInvalidPassword {
            get {
                return ResourceManager.GetString("UserNameChange_ErrorInvalidUserNameOrPassworPasswordChange_ErrorInvalidPassword", resourceCulture);
            }
        }
        
        public static string UserNameChange_ErrorNewCannotMatchOld {
            get {
                return ResourceManager.GetString("UserNameChange_ErrorNewCannotMatchOld", resourceCulture);
            }
        }
        
        public static string UserNameChange_ErrorNoCurrentPassword {
            get {
                return ResourceManager.GetString("UserNameChange_ErrorNoCurrentPassword", resourceCulture);
            }
        }
        
        public static string UserNameChange_ErrorNoUserName {
            get {
                return ResourceManager.GetString("UserNameChange_ErrorNoUserName", resourceCulture);
            }
        }
        
        public static string UserNameChange_ErrorUnknown {
            get {
                return ResourceManager.GetString("UserNameChange_ErrorUnknown", resourceCulture);
            }
        }
        
        public static string UserNameChange_Information {
            get {
                return ResourceManager.GetString("UserNameChange_Information", resourceCulture);
            }
        }
        
        public static string UserNameChange_PageErrorInvalidPassword {
            get {
                return ResourceManager.GetString("UserNameChange_PageErrorInvalidPassword", resourceCulture);
            }
        }
        
        public static string UserNameChangeConfirmation_CloseButton {
            get {
                return ResourceManager.GetString("UserNameChangeConfirmation_CloseButton", resourceCulture);
            }
        }
        
        public static string UserNameChangeConfirmation_SubText {
            get {
                return ResourceManager.GetString("UserNameChangeConfirmation_SubText", resourceCulture);
            }
        }
        
        public static string UserNameChangeConfirmation_Text {
            get {
                return ResourceManager.GetString("UserNameChangeConfirmation_Text", resourceCulture);
            }
        }
        
        public static string UserProfile_CancelButtonText {
            get {
                return ResourceManager.GetString("UserProfile_CancelButtonText", resourceCulture);
            }
        }
        
        public static string UserProfile_StayButtonText {
            get {
                return ResourceManager.GetString("UserProfile_StayButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_AddAdditionalNumbersText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_AddAdditionalNumbersText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_AddButtonText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_AddButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_AddPhoneTitleText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_AddPhoneTitleText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_AlreadyOnProfileErrorMessageText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_AlreadyOnProfileErrorMessageText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_CancelButtonText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_CancelButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_CancelClickedPopupBodyText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_CancelClickedPopupBodyText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_CancelClickedPopupTitleText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_CancelClickedPopupTitleText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_CANUSPhoneNumberErrorMessageText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_CANUSPhoneNumberErrorMessageText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_CountryPickerPlaceholderText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_CountryPickerPlaceholderText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_EditPhoneTitleText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_EditPhoneTitleText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_IsDefaultContactNumberLabelText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_IsDefaultContactNumberLabelText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_PhoneNumberPlaceholderText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_PhoneNumberPlaceholderText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_PhoneTypeEmptyErrorMessageText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_PhoneTypeEmptyErrorMessageText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_SaveEditsButtonText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_SaveEditsButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_SetDefaultContactNumberLabelText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_SetDefaultContactNumberLabelText", resourceCulture);
            }
        }
        
        public static string UserProfileAddEditPhone_TypePickerPlaceholderText {
            get {
                return ResourceManager.GetString("UserProfileAddEditPhone_TypePickerPlaceholderText", resourceCulture);
            }
        }
        
        public static string UserProfileAddressValidation_AddressEnteredOptionText {
            get {
                return ResourceManager.GetString("UserProfileAddressValidation_AddressEnteredOptionText", resourceCulture);
            }
        }
        
        public static string UserProfileAddressValidation_BestMatchOptionText {
            get {
                return ResourceManager.GetString("UserProfileAddressValidation_BestMatchOptionText", resourceCulture);
            }
        }
        
        public static string UserProfileAddressValidation_ContinueButtonText {
            get {
                return ResourceManager.GetString("UserProfileAddressValidation_ContinueButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileAddressValidation_IncorrectAddressMessage {
            get {
                return ResourceManager.GetString("UserProfileAddressValidation_IncorrectAddressMessage", resourceCulture);
            }
        }
        
        public static string UserProfileAddressValidation_OrText {
            get {
                return ResourceManager.GetString("UserProfileAddressValidation_OrText", resourceCulture);
            }
        }
        
        public static string UserProfileAddressValidation_PageSubTitleText {
            get {
                return ResourceManager.GetString("UserProfileAddressValidation_PageSubTitleText", resourceCulture);
            }
        }
        
        public static string UserProfileAddressValidation_PossibleMatchMessage {
            get {
                return ResourceManager.GetString("UserProfileAddressValidation_PossibleMatchMessage", resourceCulture);
            }
        }
        
        public static string UserProfileAddressValidation_ReviewOptionTitleText {
            get {
                return ResourceManager.GetString("UserProfileAddressValidation_ReviewOptionTitleText", resourceCulture);
            }
        }
        
        public static string UserProfileChangeEmail_CancelButtonText {
            get {
                return ResourceManager.GetString("UserProfileChangeEmail_CancelButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileChangeEmail_CancelClickedPopupBody {
            get {
                return ResourceManager.GetString("UserProfileChangeEmail_CancelClickedPopupBody", resourceCulture);
            }
        }
        
        public static string UserProfileChangeEmail_CancelClickedPopupTitle {
            get {
                return ResourceManager.GetString("UserProfileChangeEmail_CancelClickedPopupTitle", resourceCulture);
            }
        }
        
        public static string UserProfileChangeEmail_ConfirmEmailFieldLabel {
            get {
                return ResourceManager.GetString("UserProfileChangeEmail_ConfirmEmailFieldLabel", resourceCulture);
            }
        }
        
        public static string UserProfileChangeEmail_CurrentPasswordFieldLabel {
            get {
                return ResourceManager.GetString("UserProfileChangeEmail_CurrentPasswordFieldLabel", resourceCulture);
            }
        }
        
        public static string UserProfileChangeEmail_NewEmailNameFieldLabel {
            get {
                return ResourceManager.GetString("UserProfileChangeEmail_NewEmailNameFieldLabel", resourceCulture);
            }
        }
        
        public static string UserProfileChangeEmail_NoGoBackButtonText {
            get {
                return ResourceManager.GetString("UserProfileChangeEmail_NoGoBackButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileChangeEmail_SubmitButtonText {
            get {
                return ResourceManager.GetString("UserProfileChangeEmail_SubmitButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileChangeEmail_Text {
            get {
                return ResourceManager.GetString("UserProfileChangeEmail_Text", resourceCulture);
            }
        }
        
        public static string UserProfileChangeEmail_Title {
            get {
                return ResourceManager.GetString("UserProfileChangeEmail_Title", resourceCulture);
            }
        }
        
        public static string UserProfileChangeEmail_YesLeaveButtonText {
            get {
                return ResourceManager.GetString("UserProfileChangeEmail_YesLeaveButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileChangePassword_CancelClickedPopupBody {
            get {
                return ResourceManager.GetString("UserProfileChangePassword_CancelClickedPopupBody", resourceCulture);
            }
        }
        
        public static string UserProfileChangePassword_CancelClickedPopupTitle {
            get {
                return ResourceManager.GetString("UserProfileChangePassword_CancelClickedPopupTitle", resourceCulture);
            }
        }
        
        public static string UserProfileChangePassword_NoGoBackButtonText {
            get {
                return ResourceManager.GetString("UserProfileChangePassword_NoGoBackButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileChangePassword_Text {
            get {
                return ResourceManager.GetString("UserProfileChangePassword_Text", resourceCulture);
            }
        }
        
        public static string UserProfileChangePassword_YesLeaveButtonText {
            get {
                return ResourceManager.GetString("UserProfileChangePassword_YesLeaveButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileConfirmation_Address_SubText {
            get {
                return ResourceManager.GetString("UserProfileConfirmation_Address_SubText", resourceCulture);
            }
        }
        
        public static string UserProfileConfirmation_Address_Text {
            get {
                return ResourceManager.GetString("UserProfileConfirmation_Address_Text", resourceCulture);
            }
        }
        
        public static string UserProfileConfirmation_Address_Title {
            get {
                return ResourceManager.GetString("UserProfileConfirmation_Address_Title", resourceCulture);
            }
        }
        
        public static string UserProfileConfirmation_PhoneNumber_SubText {
            get {
                return ResourceManager.GetString("UserProfileConfirmation_PhoneNumber_SubText", resourceCulture);
            }
        }
        
        public static string UserProfileConfirmation_PhoneNumber_Text {
            get {
                return ResourceManager.GetString("UserProfileConfirmation_PhoneNumber_Text", resourceCulture);
            }
        }
        
        public static string UserProfileConfirmation_PhoneNumber_Title {
            get {
                return ResourceManager.GetString("UserProfileConfirmation_PhoneNumber_Title", resourceCulture);
            }
        }
        
        public static string UserProfileDeleteAccount_ConfirmDeleteButtonText {
            get {
                return ResourceManager.GetString("UserProfileDeleteAccount_ConfirmDeleteButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileDeleteAccount_EnterPasswordLabelText {
            get {
                return ResourceManager.GetString("UserProfileDeleteAccount_EnterPasswordLabelText", resourceCulture);
            }
        }
        
        public static string UserProfileDeleteAccount_ExplanationLabelText {
            get {
                return ResourceManager.GetString("UserProfileDeleteAccount_ExplanationLabelText", resourceCulture);
            }
        }
        
        public static string UserProfileDeleteAccountButton_Text {
            get {
                return ResourceManager.GetString("UserProfileDeleteAccountButton_Text", resourceCulture);
            }
        }
        
        public static string UserProfileDeleteAccountConfirmation_ExplanationLabelText {
            get {
                return ResourceManager.GetString("UserProfileDeleteAccountConfirmation_ExplanationLabelText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_ConfirmAddressButtonText {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_ConfirmAddressButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_ConfirmAddressConfirmationPopupBodyText {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_ConfirmAddressConfirmationPopupBodyText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_DeleteButtonText {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_DeleteButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_DeletePhoneConfirmationPopupBodyText {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_DeletePhoneConfirmationPopupBodyText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_DeletePhonePopupBodyText {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_DeletePhonePopupBodyText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_DeletePhonePopupOptionText {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_DeletePhonePopupOptionText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_DeletePhonePopupTitleText {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_DeletePhonePopupTitleText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_EditButtonText {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_EditButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_PhoneChangedText {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_PhoneChangedText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_PhoneChangedTitle {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_PhoneChangedTitle", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_SetDefaultPhoneInfoPopupBodyText {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_SetDefaultPhoneInfoPopupBodyText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_SetDefaultPhoneInfoPopupOptionText {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_SetDefaultPhoneInfoPopupOptionText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_SetDefaultPhoneInfoPopupTitleText {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_SetDefaultPhoneInfoPopupTitleText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_SetDefaultPhonePopupBodyText {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_SetDefaultPhonePopupBodyText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPage_Title {
            get {
                return ResourceManager.GetString("UserProfileLandingPage_Title", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPageDob_LabelText {
            get {
                return ResourceManager.GetString("UserProfileLandingPageDob_LabelText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPageMailingAddress_LabelText {
            get {
                return ResourceManager.GetString("UserProfileLandingPageMailingAddress_LabelText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPageName_LabelText {
            get {
                return ResourceManager.GetString("UserProfileLandingPageName_LabelText", resourceCulture);
            }
        }
        
        public static string UserProfileLandingPagePhoneNumber_LabelText {
            get {
                return ResourceManager.GetString("UserProfileLandingPagePhoneNumber_LabelText", resourceCulture);
            }
        }
        
        public static string UserProfilePasswordChange_CancelButtonText {
            get {
                return ResourceManager.GetString("UserProfilePasswordChange_CancelButtonText", resourceCulture);
            }
        }
        
        public static string UserProfilePasswordChange_ConfirmPasswordFieldLabel {
            get {
                return ResourceManager.GetString("UserProfilePasswordChange_ConfirmPasswordFieldLabel", resourceCulture);
            }
        }
        
        public static string UserProfilePasswordChange_CurrentPasswordFieldLabel {
            get {
                return ResourceManager.GetString("UserProfilePasswordChange_CurrentPasswordFieldLabel", resourceCulture);
            }
        }
        
        public static string UserProfilePasswordChange_NewPasswordFieldLabel {
            get {
                return ResourceManager.GetString("UserProfilePasswordChange_NewPasswordFieldLabel", resourceCulture);
            }
        }
        
        public static string UserProfilePasswordChange_SubmitButton {
            get {
                return ResourceManager.GetString("UserProfilePasswordChange_SubmitButton", resourceCulture);
            }
        }
        
        public static string UserProfileUpdateAddress_CancelButtonText {
            get {
                return ResourceManager.GetString("UserProfileUpdateAddress_CancelButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileUpdateAddress_CancelClickedPopupBody {
            get {
                return ResourceManager.GetString("UserProfileUpdateAddress_CancelClickedPopupBody", resourceCulture);
            }
        }
        
        public static string UserProfileUpdateAddress_CancelClickedPopupTitle {
            get {
                return ResourceManager.GetString("UserProfileUpdateAddress_CancelClickedPopupTitle", resourceCulture);
            }
        }
        
        public static string UserProfileUpdateAddress_EditAddressTitleText {
            get {
                return ResourceManager.GetString("UserProfileUpdateAddress_EditAddressTitleText", resourceCulture);
            }
        }
        
        public static string UserProfileUpdateAddress_SaveEditsButtonText {
            get {
                return ResourceManager.GetString("UserProfileUpdateAddress_SaveEditsButtonText", resourceCulture);
            }
        }
        
        public static string UserProfileUpdateContactInformation_Text {
            get {
                return ResourceManager.GetString("UserProfileUpdateContactInformation_Text", resourceCulture);
            }
        }
        
        public static string ValidationError_HelpText {
            get {
                return ResourceManager.GetString("ValidationError_HelpText", resourceCulture);
            }
        }
        
        public static string VideoList_Title {
            get {
                return ResourceManager.GetString("VideoList_Title", resourceCulture);
            }
        }
        
        public static string View_my_Payments_Title {
            get {
                return ResourceManager.GetString("View_my_Payments_Title", resourceCulture);
            }
        }
        
        public static string WelcomeScreen_ClaimsSlideContent {
            get {
                return ResourceManager.GetString("WelcomeScreen_ClaimsSlideContent", resourceCulture);
            }
        }
        
        public static string WelcomeScreen_ClaimsSlideTitle {
            get {
                return ResourceManager.GetString("WelcomeScreen_ClaimsSlideTitle", resourceCulture);
            }
        }
        
        public static string WelcomeScreen_CreateAccountButtonText {
            get {
                return ResourceManager.GetString("WelcomeScreen_CreateAccountButtonText", resourceCulture);
            }
        }
        
        public static string WelcomeScreen_NextButtonText {
            get {
                return ResourceManager.GetString("WelcomeScreen_NextButtonText", resourceCulture);
            }
        }
        
        public static string WelcomeScreen_ReportAnInjuryContent {
            get {
                return ResourceManager.GetString("WelcomeScreen_ReportAnInjuryContent", resourceCulture);
            }
        }
        
        public static string WelcomeScreen_ReportAnInjuryTitle {
            get {
                return ResourceManager.GetString("WelcomeScreen_ReportAnInjuryTitle", resourceCulture);
            }
        }
        
        public static string WelcomeScreen_SignInButtonText {
            get {
                return ResourceManager.GetString("WelcomeScreen_SignInButtonText", resourceCulture);
            }
        }
        
        public static string WelcomeScreen_SignInScreenTitleText {
            get {
                return ResourceManager.GetString("WelcomeScreen_SignInScreenTitleText", resourceCulture);
            }
        }
        
        public static string WelcomeScreen_SubmitExpenseContent {
            get {
                return ResourceManager.GetString("WelcomeScreen_SubmitExpenseContent", resourceCulture);
            }
        }
        
        public static string WelcomeScreen_SubmitExpenseTitle {
            get {
                return ResourceManager.GetString("WelcomeScreen_SubmitExpenseTitle", resourceCulture);
            }
        }
        
        public static string WelcomeScreen_WelcomeSlideContent {
            get {
                return ResourceManager.GetString("WelcomeScreen_WelcomeSlideContent", resourceCulture);
            }
        }
        
        public static string WelcomeScreen_WelcomeSlideTitle {
            get {
                return ResourceManager.GetString("WelcomeScreen_WelcomeSlideTitle", resourceCulture);
            }
        }
    }
}
