namespace Pelraro.Jalmenia.Mobile.resx;


// The keys between pieces 5 and 6 (ReturnToWork_Title to UpdateUs_Other_*), which no other piece holds.
public partial class GarvorioResources {

    public static string ReturnToWorkFindMore_Content {
        get {
            return ResourceManager.GetString("ReturnToWorkFindMore_Content", resourceCulture);
        }
    }

    public static string ReturnToWorkInfo_Content {
        get {
            return ResourceManager.GetString("ReturnToWorkInfo_Content", resourceCulture);
        }
    }

    public static string ReturnToWorkInfo_li1_Content {
        get {
            return ResourceManager.GetString("ReturnToWorkInfo_li1_Content", resourceCulture);
        }
    }

    public static string ReturnToWorkInfo_li2_Content {
        get {
            return ResourceManager.GetString("ReturnToWorkInfo_li2_Content", resourceCulture);
        }
    }

    public static string ReturnToWorkInfo_ui_Content {
        get {
            return ResourceManager.GetString("ReturnToWorkInfo_ui_Content", resourceCulture);
        }
    }

    public static string ReturnToWorkLearnMore_Button {
        get {
            return ResourceManager.GetString("ReturnToWorkLearnMore_Button", resourceCulture);
        }
    }

    public static string ReturnToWorkPlanning_Title {
        get {
            return ResourceManager.GetString("ReturnToWorkPlanning_Title", resourceCulture);
        }
    }

    public static string ReturnToWork_Question_Label {
        get {
            return ResourceManager.GetString("ReturnToWork_Question_Label", resourceCulture);
        }
    }

    public static string ReturnToWork_SelectOptionError_Text {
        get {
            return ResourceManager.GetString("ReturnToWork_SelectOptionError_Text", resourceCulture);
        }
    }

    public static string ReturnToWork_Submit_Button {
        get {
            return ResourceManager.GetString("ReturnToWork_Submit_Button", resourceCulture);
        }
    }

    public static string ReturnToWork_Title {
        get {
            return ResourceManager.GetString("ReturnToWork_Title", resourceCulture);
        }
    }

    public static string RightToElect_AcceptButton {
        get {
            return ResourceManager.GetString("RightToElect_AcceptButton", resourceCulture);
        }
    }

    public static string RightToElect_AcceptanceLabelText {
        get {
            return ResourceManager.GetString("RightToElect_AcceptanceLabelText", resourceCulture);
        }
    }

    public static string RightToElect_ExternalFormLink {
        get {
            return ResourceManager.GetString("RightToElect_ExternalFormLink", resourceCulture);
        }
    }

    public static string RightToElect_ExternalFormUrl {
        get {
            return ResourceManager.GetString("RightToElect_ExternalFormUrl", resourceCulture);
        }
    }

    public static string RightToElect_ExtractContent {
        get {
            return ResourceManager.GetString("RightToElect_ExtractContent", resourceCulture);
        }
    }

    public static string RightToElect_ExtractLinkText {
        get {
            return ResourceManager.GetString("RightToElect_ExtractLinkText", resourceCulture);
        }
    }

    public static string RightToElect_Or {
        get {
            return ResourceManager.GetString("RightToElect_Or", resourceCulture);
        }
    }

    public static string RightToElect_SignatureHeadingText {
        get {
            return ResourceManager.GetString("RightToElect_SignatureHeadingText", resourceCulture);
        }
    }

    public static string RightToElect_SignaturePromptText {
        get {
            return ResourceManager.GetString("RightToElect_SignaturePromptText", resourceCulture);
        }
    }

    public static string RightToElect_SignatureRequired {
        get {
            return ResourceManager.GetString("RightToElect_SignatureRequired", resourceCulture);
        }
    }

    public static string RightToElect_SignatureText {
        get {
            return ResourceManager.GetString("RightToElect_SignatureText", resourceCulture);
        }
    }

    public static string RightToElect_UnverifiedInstructionsText {
        get {
            return ResourceManager.GetString("RightToElect_UnverifiedInstructionsText", resourceCulture);
        }
    }

    public static string SelectT5Request_CancelButtonText {
        get {
            return ResourceManager.GetString("SelectT5Request_CancelButtonText", resourceCulture);
        }
    }

    public static string SelectT5Request_ConfirmButtonText {
        get {
            return ResourceManager.GetString("SelectT5Request_ConfirmButtonText", resourceCulture);
        }
    }

    public static string SendUpdate_CancelButtonText {
        get {
            return ResourceManager.GetString("SendUpdate_CancelButtonText", resourceCulture);
        }
    }

    public static string SendUpdate_ClaimPickerLabel {
        get {
            return ResourceManager.GetString("SendUpdate_ClaimPickerLabel", resourceCulture);
        }
    }

    public static string SendUpdate_SubmitUpdateButton {
        get {
            return ResourceManager.GetString("SendUpdate_SubmitUpdateButton", resourceCulture);
        }
    }

    public static string T5_ConfirmAddress_ConfirmMailingAddress_LabelText {
        get {
            return ResourceManager.GetString("T5_ConfirmAddress_ConfirmMailingAddress_LabelText", resourceCulture);
        }
    }

    public static string T5_ConfirmAddress_Edit_LabelText {
        get {
            return ResourceManager.GetString("T5_ConfirmAddress_Edit_LabelText", resourceCulture);
        }
    }

    public static string T5_ConfirmAddress_MailingAddress_LabelText {
        get {
            return ResourceManager.GetString("T5_ConfirmAddress_MailingAddress_LabelText", resourceCulture);
        }
    }

    public static string T5_ConfirmAddress_Warning_LabelText {
        get {
            return ResourceManager.GetString("T5_ConfirmAddress_Warning_LabelText", resourceCulture);
        }
    }

    public static string T5_SelectionConfirmation_BackButtonText {
        get {
            return ResourceManager.GetString("T5_SelectionConfirmation_BackButtonText", resourceCulture);
        }
    }

    public static string T5_SelectionConfirmation_ClaimsLabel {
        get {
            return ResourceManager.GetString("T5_SelectionConfirmation_ClaimsLabel", resourceCulture);
        }
    }

    public static string T5_SelectionConfirmation_MailingAddress_LabelText {
        get {
            return ResourceManager.GetString("T5_SelectionConfirmation_MailingAddress_LabelText", resourceCulture);
        }
    }

    public static string T5_SelectionConfirmation_RequestedForYearsLabel {
        get {
            return ResourceManager.GetString("T5_SelectionConfirmation_RequestedForYearsLabel", resourceCulture);
        }
    }

    public static string T5_SelectionConfirmation_ReviewDetailsLabel {
        get {
            return ResourceManager.GetString("T5_SelectionConfirmation_ReviewDetailsLabel", resourceCulture);
        }
    }

    public static string T5_SelectionConfirmation_SubmitRequestButtonText {
        get {
            return ResourceManager.GetString("T5_SelectionConfirmation_SubmitRequestButtonText", resourceCulture);
        }
    }

    public static string TandC_Content {
        get {
            return ResourceManager.GetString("TandC_Content", resourceCulture);
        }
    }

    public static string TandC_Title {
        get {
            return ResourceManager.GetString("TandC_Title", resourceCulture);
        }
    }

    public static string TechnicalAssistance_MessageFieldLabel {
        get {
            return ResourceManager.GetString("TechnicalAssistance_MessageFieldLabel", resourceCulture);
        }
    }

    public static string TechnicalAssistance_SubmitButton {
        get {
            return ResourceManager.GetString("TechnicalAssistance_SubmitButton", resourceCulture);
        }
    }

    public static string TreatmentPlans_ActiveCountSubLabel {
        get {
            return ResourceManager.GetString("TreatmentPlans_ActiveCountSubLabel", resourceCulture);
        }
    }

    public static string TreatmentPlans_ApprovalMessage {
        get {
            return ResourceManager.GetString("TreatmentPlans_ApprovalMessage", resourceCulture);
        }
    }

    public static string TreatmentPlans_ClaimLabel {
        get {
            return ResourceManager.GetString("TreatmentPlans_ClaimLabel", resourceCulture);
        }
    }

    public static string TreatmentPlans_ContactBodyText {
        get {
            return ResourceManager.GetString("TreatmentPlans_ContactBodyText", resourceCulture);
        }
    }

    public static string TreatmentPlans_ContactButton {
        get {
            return ResourceManager.GetString("TreatmentPlans_ContactButton", resourceCulture);
        }
    }

    public static string TreatmentPlans_ContactTitle {
        get {
            return ResourceManager.GetString("TreatmentPlans_ContactTitle", resourceCulture);
        }
    }

    public static string TreatmentPlans_NoTreatmentPlansText {
        get {
            return ResourceManager.GetString("TreatmentPlans_NoTreatmentPlansText", resourceCulture);
        }
    }

    public static string TreatmentPlans_PreAuthMessage {
        get {
            return ResourceManager.GetString("TreatmentPlans_PreAuthMessage", resourceCulture);
        }
    }

    public static string TreatmentPlans_RecentHistoryLabel {
        get {
            return ResourceManager.GetString("TreatmentPlans_RecentHistoryLabel", resourceCulture);
        }
    }

    public static string TreatmentPlans_StatusLabel {
        get {
            return ResourceManager.GetString("TreatmentPlans_StatusLabel", resourceCulture);
        }
    }

    public static string TreatmentPlans_Title {
        get {
            return ResourceManager.GetString("TreatmentPlans_Title", resourceCulture);
        }
    }

    public static string TreatmentPlans_TreatmentLabel {
        get {
            return ResourceManager.GetString("TreatmentPlans_TreatmentLabel", resourceCulture);
        }
    }

    public static string UpdateUs_Category_MedicalTreatmentUpdate {
        get {
            return ResourceManager.GetString("UpdateUs_Category_MedicalTreatmentUpdate", resourceCulture);
        }
    }

    public static string UpdateUs_Category_MileageRequest {
        get {
            return ResourceManager.GetString("UpdateUs_Category_MileageRequest", resourceCulture);
        }
    }

    public static string UpdateUs_Category_ModifiedWork {
        get {
            return ResourceManager.GetString("UpdateUs_Category_ModifiedWork", resourceCulture);
        }
    }

    public static string UpdateUs_Category_Other {
        get {
            return ResourceManager.GetString("UpdateUs_Category_Other", resourceCulture);
        }
    }

    public static string UpdateUs_Category_ReturnToWork {
        get {
            return ResourceManager.GetString("UpdateUs_Category_ReturnToWork", resourceCulture);
        }
    }

    public static string UpdateUs_CheckboxText_Unknown {
        get {
            return ResourceManager.GetString("UpdateUs_CheckboxText_Unknown", resourceCulture);
        }
    }

    public static string UpdateUs_MedicalTreatment_PlaceHolder_DateOfAppointment {
        get {
            return ResourceManager.GetString("UpdateUs_MedicalTreatment_PlaceHolder_DateOfAppointment", resourceCulture);
        }
    }

    public static string UpdateUs_MedicalTreatment_PlaceHolder_DateOfFollowUpAppointment {
        get {
            return ResourceManager.GetString("UpdateUs_MedicalTreatment_PlaceHolder_DateOfFollowUpAppointment", resourceCulture);
        }
    }

    public static string UpdateUs_MedicalTreatment_PlaceHolder_ProviderName {
        get {
            return ResourceManager.GetString("UpdateUs_MedicalTreatment_PlaceHolder_ProviderName", resourceCulture);
        }
    }

    public static string UpdateUs_MedicalTreatment_PlaceHolder_Recommendation {
        get {
            return ResourceManager.GetString("UpdateUs_MedicalTreatment_PlaceHolder_Recommendation", resourceCulture);
        }
    }

    public static string UpdateUs_ModifiedWork_Question_WhenDoYou {
        get {
            return ResourceManager.GetString("UpdateUs_ModifiedWork_Question_WhenDoYou", resourceCulture);
        }
    }

    public static string UpdateUs_Other_ContactMessage_FirstParagraph {
        get {
            return ResourceManager.GetString("UpdateUs_Other_ContactMessage_FirstParagraph", resourceCulture);
        }
    }

    public static string UpdateUs_Other_ErrorMessage_AdditionalDetails_NotEmpty {
        get {
            return ResourceManager.GetString("UpdateUs_Other_ErrorMessage_AdditionalDetails_NotEmpty", resourceCulture);
        }
    }

    public static string UpdateUs_Other_PageDescription {
        get {
            return ResourceManager.GetString("UpdateUs_Other_PageDescription", resourceCulture);
        }
    }

    public static string UpdateUs_PlaceHolder_Additional_Details {
        get {
            return ResourceManager.GetString("UpdateUs_PlaceHolder_Additional_Details", resourceCulture);
        }
    }

    public static string UpdateUs_RadioButtonOptions_FullHours {
        get {
            return ResourceManager.GetString("UpdateUs_RadioButtonOptions_FullHours", resourceCulture);
        }
    }

    public static string UpdateUs_RadioButtonOptions_ModifiedDuties {
        get {
            return ResourceManager.GetString("UpdateUs_RadioButtonOptions_ModifiedDuties", resourceCulture);
        }
    }

}
