/*
 * Notification kinds where None is zero and each later member counts up by one, so inserting or
 * reordering members shifts every following value; UpdateSin ends at seventeen.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    public enum NotificationTypeCode
    {
        None = 0,
        TreatmentPlanAdded,
        TreatmentPlanUpdated,
        RightToElectC1040,
        RightToElectC169,
        DraftInjuryReport,
        UnverifiedUser,
        EmailVerification,
        ConfirmAddress,
        PreAuthorizedTreatment,
        NewLetter,
        ReturnToWorkQues,
        PharmacyBilling,
        MedicalAssessment,
        UpdateInjury,
        PTNudge,
        T5,
        UpdateSin
    }

}
