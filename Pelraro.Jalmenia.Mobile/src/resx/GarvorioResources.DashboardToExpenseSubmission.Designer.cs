namespace Pelraro.Jalmenia.Mobile.resx;


public partial class GarvorioResources {

    public static string Dashboard_ConfirmAddress_ActionButtonText {
        get {
            return ResourceManager.GetString("Dashboard_ConfirmAddress_ActionButtonText", resourceCulture);
        }
    }

    public static string Dashboard_ConfirmAddress_ActionDetail {
        get {
            return ResourceManager.GetString("Dashboard_ConfirmAddress_ActionDetail", resourceCulture);
        }
    }

    public static string Dashboard_ConfirmAddress_ActionTitle {
        get {
            return ResourceManager.GetString("Dashboard_ConfirmAddress_ActionTitle", resourceCulture);
        }
    }

    public static string Dashboard_ContactBodyText {
        get {
            return ResourceManager.GetString("Dashboard_ContactBodyText", resourceCulture);
        }
    }

    public static string Dashboard_ContactTitle {
        get {
            return ResourceManager.GetString("Dashboard_ContactTitle", resourceCulture);
        }
    }

    public static string Dashboard_ContinueDraft_ActionDetail {
        get {
            return ResourceManager.GetString("Dashboard_ContinueDraft_ActionDetail", resourceCulture);
        }
    }

    public static string Dashboard_ContinueDraft_ActionDetail_ClaimNumber {
        get {
            return ResourceManager.GetString("Dashboard_ContinueDraft_ActionDetail_ClaimNumber", resourceCulture);
        }
    }

    public static string Dashboard_ContinueDraft_ActionTitle {
        get {
            return ResourceManager.GetString("Dashboard_ContinueDraft_ActionTitle", resourceCulture);
        }
    }

    public static string Dashboard_ContinueDraft_ButtonText {
        get {
            return ResourceManager.GetString("Dashboard_ContinueDraft_ButtonText", resourceCulture);
        }
    }

    public static string Dashboard_DateOfAccidentText {
        get {
            return ResourceManager.GetString("Dashboard_DateOfAccidentText", resourceCulture);
        }
    }

    public static string Dashboard_GoToMedicalAssessment_ActionDetail {
        get {
            return ResourceManager.GetString("Dashboard_GoToMedicalAssessment_ActionDetail", resourceCulture);
        }
    }

    public static string Dashboard_GoToMissingInjury_ActionButtonText {
        get {
            return ResourceManager.GetString("Dashboard_GoToMissingInjury_ActionButtonText", resourceCulture);
        }
    }

    public static string Dashboard_GoToMissingInjury_ActionDetail {
        get {
            return ResourceManager.GetString("Dashboard_GoToMissingInjury_ActionDetail", resourceCulture);
        }
    }

    public static string Dashboard_GoToMissingInjury_SecondParagraphDetail {
        get {
            return ResourceManager.GetString("Dashboard_GoToMissingInjury_SecondParagraphDetail", resourceCulture);
        }
    }

    public static string Dashboard_GoToQuestionnaire_ActionButtonText {
        get {
            return ResourceManager.GetString("Dashboard_GoToQuestionnaire_ActionButtonText", resourceCulture);
        }
    }

    public static string Dashboard_GoToReturnToWork_ActionDetail {
        get {
            return ResourceManager.GetString("Dashboard_GoToReturnToWork_ActionDetail", resourceCulture);
        }
    }

    public static string Dashboard_GoToReturnToWork_ActionTitle {
        get {
            return ResourceManager.GetString("Dashboard_GoToReturnToWork_ActionTitle", resourceCulture);
        }
    }

    public static string Dashboard_GoToYourMedicalAssessment_ActionButtonText {
        get {
            return ResourceManager.GetString("Dashboard_GoToYourMedicalAssessment_ActionButtonText", resourceCulture);
        }
    }

    public static string Dashboard_HasRightToElect_NoNewReport {
        get {
            return ResourceManager.GetString("Dashboard_HasRightToElect_NoNewReport", resourceCulture);
        }
    }

    public static string Dashboard_LastLetterText {
        get {
            return ResourceManager.GetString("Dashboard_LastLetterText", resourceCulture);
        }
    }

    public static string Dashboard_LearnMoreText {
        get {
            return ResourceManager.GetString("Dashboard_LearnMoreText", resourceCulture);
        }
    }

    public static string Dashboard_MedicalAssessment_ActionTitle {
        get {
            return ResourceManager.GetString("Dashboard_MedicalAssessment_ActionTitle", resourceCulture);
        }
    }

    public static string Dashboard_MissingInjury_ActionTitle {
        get {
            return ResourceManager.GetString("Dashboard_MissingInjury_ActionTitle", resourceCulture);
        }
    }

    public static string Dashboard_MissingInjury_SecondParagraphTitle {
        get {
            return ResourceManager.GetString("Dashboard_MissingInjury_SecondParagraphTitle", resourceCulture);
        }
    }

    public static string Dashboard_RemoveConfirmAddressActionPopupBodyText {
        get {
            return ResourceManager.GetString("Dashboard_RemoveConfirmAddressActionPopupBodyText", resourceCulture);
        }
    }

    public static string Dashboard_RemoveConfirmationNegative {
        get {
            return ResourceManager.GetString("Dashboard_RemoveConfirmationNegative", resourceCulture);
        }
    }

    public static string Dashboard_RemoveConfirmationPositive {
        get {
            return ResourceManager.GetString("Dashboard_RemoveConfirmationPositive", resourceCulture);
        }
    }

    public static string Dashboard_RemoveConfirmationText {
        get {
            return ResourceManager.GetString("Dashboard_RemoveConfirmationText", resourceCulture);
        }
    }

    public static string Dashboard_RemoveConfirmationTitle {
        get {
            return ResourceManager.GetString("Dashboard_RemoveConfirmationTitle", resourceCulture);
        }
    }

    public static string Dashboard_RequiredActions_Header {
        get {
            return ResourceManager.GetString("Dashboard_RequiredActions_Header", resourceCulture);
        }
    }

    public static string Dashboard_RightToElect_ActionDetail {
        get {
            return ResourceManager.GetString("Dashboard_RightToElect_ActionDetail", resourceCulture);
        }
    }

    public static string Dashboard_RightToElect_ActionDetailClaimNotFound {
        get {
            return ResourceManager.GetString("Dashboard_RightToElect_ActionDetailClaimNotFound", resourceCulture);
        }
    }

    public static string Dashboard_RightToElect_ActionTitle {
        get {
            return ResourceManager.GetString("Dashboard_RightToElect_ActionTitle", resourceCulture);
        }
    }

    public static string Dashboard_RightToElect_ButtonText {
        get {
            return ResourceManager.GetString("Dashboard_RightToElect_ButtonText", resourceCulture);
        }
    }

    public static string Dashboard_RightToElect_RemoveButtonText {
        get {
            return ResourceManager.GetString("Dashboard_RightToElect_RemoveButtonText", resourceCulture);
        }
    }

    public static string Dashboard_StatusText {
        get {
            return ResourceManager.GetString("Dashboard_StatusText", resourceCulture);
        }
    }

    public static string Dashboard_UpdateEmail_ActionText {
        get {
            return ResourceManager.GetString("Dashboard_UpdateEmail_ActionText", resourceCulture);
        }
    }

    public static string Dashboard_UpdateEmail_ActionTitle {
        get {
            return ResourceManager.GetString("Dashboard_UpdateEmail_ActionTitle", resourceCulture);
        }
    }

    public static string Dashboard_UpdateEmail_ButtonText {
        get {
            return ResourceManager.GetString("Dashboard_UpdateEmail_ButtonText", resourceCulture);
        }
    }

    public static string Dashboard_VerifyAccount_ActionDetail {
        get {
            return ResourceManager.GetString("Dashboard_VerifyAccount_ActionDetail", resourceCulture);
        }
    }

    public static string Dashboard_VerifyAccount_ActionTitle {
        get {
            return ResourceManager.GetString("Dashboard_VerifyAccount_ActionTitle", resourceCulture);
        }
    }

    public static string Dashboard_VerifyAccount_ButtonText {
        get {
            return ResourceManager.GetString("Dashboard_VerifyAccount_ButtonText", resourceCulture);
        }
    }

    public static string DirectDeposit_Education_Popup_Message1 {
        get {
            return ResourceManager.GetString("DirectDeposit_Education_Popup_Message1", resourceCulture);
        }
    }

    public static string DirectDeposit_Education_Popup_Message2 {
        get {
            return ResourceManager.GetString("DirectDeposit_Education_Popup_Message2", resourceCulture);
        }
    }

    public static string DirectDeposit_Education_Popup_Message3 {
        get {
            return ResourceManager.GetString("DirectDeposit_Education_Popup_Message3", resourceCulture);
        }
    }

    public static string DirectDeposit_EducationPopup_Button {
        get {
            return ResourceManager.GetString("DirectDeposit_EducationPopup_Button", resourceCulture);
        }
    }

    public static string DirectDeposit_Popup_Title {
        get {
            return ResourceManager.GetString("DirectDeposit_Popup_Title", resourceCulture);
        }
    }

    public static string Education_Popup_Title {
        get {
            return ResourceManager.GetString("Education_Popup_Title", resourceCulture);
        }
    }

    public static string EFT_AccountNumberLabel {
        get {
            return ResourceManager.GetString("EFT_AccountNumberLabel", resourceCulture);
        }
    }

    public static string EFT_AccountNumberOuterLabel {
        get {
            return ResourceManager.GetString("EFT_AccountNumberOuterLabel", resourceCulture);
        }
    }

    public static string EFT_BackButton {
        get {
            return ResourceManager.GetString("EFT_BackButton", resourceCulture);
        }
    }

    public static string EFT_BankAccountNumberInvalid {
        get {
            return ResourceManager.GetString("EFT_BankAccountNumberInvalid", resourceCulture);
        }
    }

    public static string EFT_BankIdInvalid {
        get {
            return ResourceManager.GetString("EFT_BankIdInvalid", resourceCulture);
        }
    }

    public static string EFT_BankIdLabel {
        get {
            return ResourceManager.GetString("EFT_BankIdLabel", resourceCulture);
        }
    }

    public static string EFT_BankIdOuterLabel {
        get {
            return ResourceManager.GetString("EFT_BankIdOuterLabel", resourceCulture);
        }
    }

    public static string EFT_BankInfo_Label {
        get {
            return ResourceManager.GetString("EFT_BankInfo_Label", resourceCulture);
        }
    }

    public static string EFT_BankingInformation_Label {
        get {
            return ResourceManager.GetString("EFT_BankingInformation_Label", resourceCulture);
        }
    }

    public static string EFT_BranchNumberInvalid {
        get {
            return ResourceManager.GetString("EFT_BranchNumberInvalid", resourceCulture);
        }
    }

    public static string EFT_BranchNumberLabel {
        get {
            return ResourceManager.GetString("EFT_BranchNumberLabel", resourceCulture);
        }
    }

    public static string EFT_BranchNumberOuterLabel {
        get {
            return ResourceManager.GetString("EFT_BranchNumberOuterLabel", resourceCulture);
        }
    }

    public static string EFT_CancelConfirmationMessage {
        get {
            return ResourceManager.GetString("EFT_CancelConfirmationMessage", resourceCulture);
        }
    }

    public static string EFT_CancelConfirmationNegative {
        get {
            return ResourceManager.GetString("EFT_CancelConfirmationNegative", resourceCulture);
        }
    }

    public static string EFT_CancelConfirmationPositve {
        get {
            return ResourceManager.GetString("EFT_CancelConfirmationPositve", resourceCulture);
        }
    }

    public static string EFT_CancelConfirmationTitle {
        get {
            return ResourceManager.GetString("EFT_CancelConfirmationTitle", resourceCulture);
        }
    }

    public static string EFT_ConfirmationBodyText {
        get {
            return ResourceManager.GetString("EFT_ConfirmationBodyText", resourceCulture);
        }
    }

    public static string EFT_ConfirmationBodyText_Update {
        get {
            return ResourceManager.GetString("EFT_ConfirmationBodyText_Update", resourceCulture);
        }
    }

    public static string EFT_ConfirmationCloseButton {
        get {
            return ResourceManager.GetString("EFT_ConfirmationCloseButton", resourceCulture);
        }
    }

    public static string EFT_ConfirmationCloseButtonAccount {
        get {
            return ResourceManager.GetString("EFT_ConfirmationCloseButtonAccount", resourceCulture);
        }
    }

    public static string EFT_ConfirmationHeadingText {
        get {
            return ResourceManager.GetString("EFT_ConfirmationHeadingText", resourceCulture);
        }
    }

    public static string EFT_ConfirmationInstructionsText {
        get {
            return ResourceManager.GetString("EFT_ConfirmationInstructionsText", resourceCulture);
        }
    }

    public static string EFT_ConfirmationTitle {
        get {
            return ResourceManager.GetString("EFT_ConfirmationTitle", resourceCulture);
        }
    }

    public static string EFT_ConfirmBankAccountNumberInvalid {
        get {
            return ResourceManager.GetString("EFT_ConfirmBankAccountNumberInvalid", resourceCulture);
        }
    }

    public static string EFT_ConfirmBankIdInvalid {
        get {
            return ResourceManager.GetString("EFT_ConfirmBankIdInvalid", resourceCulture);
        }
    }

    public static string EFT_ConfirmBranchNumberInvalid {
        get {
            return ResourceManager.GetString("EFT_ConfirmBranchNumberInvalid", resourceCulture);
        }
    }

    public static string EFT_ConfirmInfo_Label {
        get {
            return ResourceManager.GetString("EFT_ConfirmInfo_Label", resourceCulture);
        }
    }

    public static string EFT_InfoLabel {
        get {
            return ResourceManager.GetString("EFT_InfoLabel", resourceCulture);
        }
    }

    public static string EFT_MaskedAccountNumberLabel {
        get {
            return ResourceManager.GetString("EFT_MaskedAccountNumberLabel", resourceCulture);
        }
    }

    public static string EFT_MaskedBankIdLabel {
        get {
            return ResourceManager.GetString("EFT_MaskedBankIdLabel", resourceCulture);
        }
    }

    public static string EFT_MaskedBranchNumberLabel {
        get {
            return ResourceManager.GetString("EFT_MaskedBranchNumberLabel", resourceCulture);
        }
    }

    public static string EFT_NextButton {
        get {
            return ResourceManager.GetString("EFT_NextButton", resourceCulture);
        }
    }

    public static string EFT_TermsAcceptButton {
        get {
            return ResourceManager.GetString("EFT_TermsAcceptButton", resourceCulture);
        }
    }

    public static string EFT_TermsContent {
        get {
            return ResourceManager.GetString("EFT_TermsContent", resourceCulture);
        }
    }

    public static string EFT_TermsDeclineButton {
        get {
            return ResourceManager.GetString("EFT_TermsDeclineButton", resourceCulture);
        }
    }

    public static string EFT_TermsHeadingText {
        get {
            return ResourceManager.GetString("EFT_TermsHeadingText", resourceCulture);
        }
    }

    public static string EFT_Title {
        get {
            return ResourceManager.GetString("EFT_Title", resourceCulture);
        }
    }

    public static string EFT_Title_Apply {
        get {
            return ResourceManager.GetString("EFT_Title_Apply", resourceCulture);
        }
    }

    public static string EFT_Title_Update {
        get {
            return ResourceManager.GetString("EFT_Title_Update", resourceCulture);
        }
    }

    public static string EFT_UpdateInfoButtonText {
        get {
            return ResourceManager.GetString("EFT_UpdateInfoButtonText", resourceCulture);
        }
    }

    public static string EFT_WarningAlert_Body {
        get {
            return ResourceManager.GetString("EFT_WarningAlert_Body", resourceCulture);
        }
    }

    public static string EFT_WarningAlert_Negative {
        get {
            return ResourceManager.GetString("EFT_WarningAlert_Negative", resourceCulture);
        }
    }

    public static string EFT_WarningAlert_Positive {
        get {
            return ResourceManager.GetString("EFT_WarningAlert_Positive", resourceCulture);
        }
    }

    public static string EFT_WarningAlert_Title {
        get {
            return ResourceManager.GetString("EFT_WarningAlert_Title", resourceCulture);
        }
    }

    public static string EnableBiometic_ContinueButton {
        get {
            return ResourceManager.GetString("EnableBiometic_ContinueButton", resourceCulture);
        }
    }

    public static string EnableBiometic_Method_FaceID {
        get {
            return ResourceManager.GetString("EnableBiometic_Method_FaceID", resourceCulture);
        }
    }

    public static string EnableBiometric_Accept {
        get {
            return ResourceManager.GetString("EnableBiometric_Accept", resourceCulture);
        }
    }

    public static string EnableBiometric_ConfirmationText {
        get {
            return ResourceManager.GetString("EnableBiometric_ConfirmationText", resourceCulture);
        }
    }

    public static string EnableBiometric_ConfirmationTitle {
        get {
            return ResourceManager.GetString("EnableBiometric_ConfirmationTitle", resourceCulture);
        }
    }

    public static string EnableBiometric_Dismiss {
        get {
            return ResourceManager.GetString("EnableBiometric_Dismiss", resourceCulture);
        }
    }

    public static string EnableBiometric_Heading {
        get {
            return ResourceManager.GetString("EnableBiometric_Heading", resourceCulture);
        }
    }

    public static string EnableBiometric_Method_FaceOrFingerprint {
        get {
            return ResourceManager.GetString("EnableBiometric_Method_FaceOrFingerprint", resourceCulture);
        }
    }

    public static string EnableBiometric_Method_TouchID {
        get {
            return ResourceManager.GetString("EnableBiometric_Method_TouchID", resourceCulture);
        }
    }

    public static string EnableBiometric_Text {
        get {
            return ResourceManager.GetString("EnableBiometric_Text", resourceCulture);
        }
    }

    public static string EnableBiometric_Title {
        get {
            return ResourceManager.GetString("EnableBiometric_Title", resourceCulture);
        }
    }

    public static string Error_CannotRetrieveClaims {
        get {
            return ResourceManager.GetString("Error_CannotRetrieveClaims", resourceCulture);
        }
    }

    public static string Error_NeedCameraPermissionMessage {
        get {
            return ResourceManager.GetString("Error_NeedCameraPermissionMessage", resourceCulture);
        }
    }

    public static string Error_NeedCameraPermissionTitle {
        get {
            return ResourceManager.GetString("Error_NeedCameraPermissionTitle", resourceCulture);
        }
    }

    public static string Error_NeedPhotoPermissionTitle {
        get {
            return ResourceManager.GetString("Error_NeedPhotoPermissionTitle", resourceCulture);
        }
    }

    public static string Error_NeedPhotoPerrmissionMessage {
        get {
            return ResourceManager.GetString("Error_NeedPhotoPerrmissionMessage", resourceCulture);
        }
    }

    public static string Error_ReprintAlreadyRequestedMessage {
        get {
            return ResourceManager.GetString("Error_ReprintAlreadyRequestedMessage", resourceCulture);
        }
    }

    public static string Error_ReprintAlreadyRequestedTitle {
        get {
            return ResourceManager.GetString("Error_ReprintAlreadyRequestedTitle", resourceCulture);
        }
    }

    public static string ExpenseHistory_SubmitExpenseButton {
        get {
            return ResourceManager.GetString("ExpenseHistory_SubmitExpenseButton", resourceCulture);
        }
    }

    public static string ExpenseReceipt_Tootip_Text {
        get {
            return ResourceManager.GetString("ExpenseReceipt_Tootip_Text", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Academic_PromptText {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Academic_PromptText", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Academic_ProviderNamePlaceholder {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Academic_ProviderNamePlaceholder", resourceCulture);
        }
    }

    public static string ExpenseSubmission_AcademicExpenseDescriptionPlaceholder {
        get {
            return ResourceManager.GetString("ExpenseSubmission_AcademicExpenseDescriptionPlaceholder", resourceCulture);
        }
    }

    public static string ExpenseSubmission_AcademicTitle {
        get {
            return ResourceManager.GetString("ExpenseSubmission_AcademicTitle", resourceCulture);
        }
    }

    public static string ExpenseSubmission_AddExpense_ButtonLabel {
        get {
            return ResourceManager.GetString("ExpenseSubmission_AddExpense_ButtonLabel", resourceCulture);
        }
    }

    public static string ExpenseSubmission_AddExpenseTypeContent {
        get {
            return ResourceManager.GetString("ExpenseSubmission_AddExpenseTypeContent", resourceCulture);
        }
    }

    public static string ExpenseSubmission_AddExpenseTypeTitle {
        get {
            return ResourceManager.GetString("ExpenseSubmission_AddExpenseTypeTitle", resourceCulture);
        }
    }

    public static string ExpenseSubmission_BackButton {
        get {
            return ResourceManager.GetString("ExpenseSubmission_BackButton", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Button_AcceptSubmit {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Button_AcceptSubmit", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Button_DeclineCancel {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Button_DeclineCancel", resourceCulture);
        }
    }

    public static string ExpenseSubmission_CancelAnotherExpenseMessage {
        get {
            return ResourceManager.GetString("ExpenseSubmission_CancelAnotherExpenseMessage", resourceCulture);
        }
    }

    public static string ExpenseSubmission_CancelButton {
        get {
            return ResourceManager.GetString("ExpenseSubmission_CancelButton", resourceCulture);
        }
    }

    public static string ExpenseSubmission_CancelEditMessage {
        get {
            return ResourceManager.GetString("ExpenseSubmission_CancelEditMessage", resourceCulture);
        }
    }

    public static string ExpenseSubmission_CancelEditPositive {
        get {
            return ResourceManager.GetString("ExpenseSubmission_CancelEditPositive", resourceCulture);
        }
    }

    public static string ExpenseSubmission_CancelEditTitle {
        get {
            return ResourceManager.GetString("ExpenseSubmission_CancelEditTitle", resourceCulture);
        }
    }

    public static string ExpenseSubmission_CancelExpenseMessage {
        get {
            return ResourceManager.GetString("ExpenseSubmission_CancelExpenseMessage", resourceCulture);
        }
    }

    public static string ExpenseSubmission_CancelExpenseNegative {
        get {
            return ResourceManager.GetString("ExpenseSubmission_CancelExpenseNegative", resourceCulture);
        }
    }

    public static string ExpenseSubmission_CancelExpensePositive {
        get {
            return ResourceManager.GetString("ExpenseSubmission_CancelExpensePositive", resourceCulture);
        }
    }

    public static string ExpenseSubmission_CancelExpenseTitle {
        get {
            return ResourceManager.GetString("ExpenseSubmission_CancelExpenseTitle", resourceCulture);
        }
    }

    public static string ExpenseSubmission_CancelMessage {
        get {
            return ResourceManager.GetString("ExpenseSubmission_CancelMessage", resourceCulture);
        }
    }

    public static string ExpenseSubmission_CancelNegative {
        get {
            return ResourceManager.GetString("ExpenseSubmission_CancelNegative", resourceCulture);
        }
    }

    public static string ExpenseSubmission_CancelPositive {
        get {
            return ResourceManager.GetString("ExpenseSubmission_CancelPositive", resourceCulture);
        }
    }

    public static string ExpenseSubmission_CancelTitle {
        get {
            return ResourceManager.GetString("ExpenseSubmission_CancelTitle", resourceCulture);
        }
    }

    public static string ExpenseSubmission_ChoosePhotoMethodOption {
        get {
            return ResourceManager.GetString("ExpenseSubmission_ChoosePhotoMethodOption", resourceCulture);
        }
    }

    public static string ExpenseSubmission_ClaimNumber_Error {
        get {
            return ResourceManager.GetString("ExpenseSubmission_ClaimNumber_Error", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Close {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Close", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Confirmation_Subtext {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Confirmation_Subtext", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Confirmation_Text {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Confirmation_Text", resourceCulture);
        }
    }

    public static string ExpenseSubmission_ConfirmationButton_Text {
        get {
            return ResourceManager.GetString("ExpenseSubmission_ConfirmationButton_Text", resourceCulture);
        }
    }

    public static string ExpenseSubmission_DeleteExpenseMessage {
        get {
            return ResourceManager.GetString("ExpenseSubmission_DeleteExpenseMessage", resourceCulture);
        }
    }

    public static string ExpenseSubmission_DeleteExpenseTitle {
        get {
            return ResourceManager.GetString("ExpenseSubmission_DeleteExpenseTitle", resourceCulture);
        }
    }

    public static string ExpenseSubmission_DeleteNegative {
        get {
            return ResourceManager.GetString("ExpenseSubmission_DeleteNegative", resourceCulture);
        }
    }

    public static string ExpenseSubmission_DeletePositive {
        get {
            return ResourceManager.GetString("ExpenseSubmission_DeletePositive", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EditButtonLabel {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EditButtonLabel", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationAcademicBody {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationAcademicBody", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationAcademicTitle {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationAcademicTitle", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationBodyText_BoldPart {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationBodyText_BoldPart", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationBodyText_RegularPart {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationBodyText_RegularPart", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationBodyTitle {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationBodyTitle", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationLinkText {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationLinkText", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationOtherBody_LinkText {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationOtherBody_LinkText", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationOtherBody_RegularText {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationOtherBody_RegularText", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationOtherMedicalBody {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationOtherMedicalBody", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationOtherMedicalTitle {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationOtherMedicalTitle", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationOtherTitle {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationOtherTitle", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationParkingBody {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationParkingBody", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationParkingTitle {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationParkingTitle", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationPrescriptionBody {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationPrescriptionBody", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationPrescriptionTitle {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationPrescriptionTitle", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationTaxiBody {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationTaxiBody", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationTaxiTitle {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationTaxiTitle", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EducationTitle {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EducationTitle", resourceCulture);
        }
    }

    public static string ExpenseSubmission_EligibilityText {
        get {
            return ResourceManager.GetString("ExpenseSubmission_EligibilityText", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Error_AcademicExpensePicker {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Error_AcademicExpensePicker", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Error_Cost {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Error_Cost", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Error_CourseName {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Error_CourseName", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Error_Date {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Error_Date", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Error_NoDescription {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Error_NoDescription", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Error_PrescriptionsName {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Error_PrescriptionsName", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Error_ProviderName {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Error_ProviderName", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Error_RequiredPurchaseDate {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Error_RequiredPurchaseDate", resourceCulture);
        }
    }

    public static string ExpenseSubmission_Error_RequiredServiceDate {
        get {
            return ResourceManager.GetString("ExpenseSubmission_Error_RequiredServiceDate", resourceCulture);
        }
    }

    public static string ExpenseSubmission_ErrorMessage_ReadWholeTerms {
        get {
            return ResourceManager.GetString("ExpenseSubmission_ErrorMessage_ReadWholeTerms", resourceCulture);
        }
    }

    public static string ExpenseSubmission_ExitButton {
        get {
            return ResourceManager.GetString("ExpenseSubmission_ExitButton", resourceCulture);
        }
    }

    public static string ExpenseSubmission_ExpenseCostPlaceholder {
        get {
            return ResourceManager.GetString("ExpenseSubmission_ExpenseCostPlaceholder", resourceCulture);
        }
    }

    public static string ExpenseSubmission_ExpenseDescriptionPlaceholder {
        get {
            return ResourceManager.GetString("ExpenseSubmission_ExpenseDescriptionPlaceholder", resourceCulture);
        }
    }

    public static string ExpenseSubmission_ExpenseTypeContent {
        get {
            return ResourceManager.GetString("ExpenseSubmission_ExpenseTypeContent", resourceCulture);
        }
    }
}
