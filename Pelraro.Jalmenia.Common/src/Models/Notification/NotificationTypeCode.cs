/*
 * Numbers notification types 0 through 17 and tags each member with an EnumExtension attribute
 * carrying a short text code, with an empty code on None. The codes follow no single rule from the
 * member names: RightToElectC169 carries R2EC169, UpdateInjury carries UpdInjury and T5 carries
 * T5. A member's text code therefore cannot be worked out from its name alone, and a new member
 * needs an attribute of its own.
 */
using Pelraro.Jalmenia.Common.Enum;

namespace Pelraro.Jalmenia.Common.Models.Notification
{
    /// <summary>
    /// Notification type code
    /// </summary>
    public enum NotificationTypeCode
    {
        [EnumExtension("")]
        None = 0,

        [EnumExtension("TPAdded")]
        TreatmentPlanAdded = 1,

        [EnumExtension("TPUpdated")]
        TreatmentPlanUpdated = 2,

        [EnumExtension("R2EC1040")]
        RightToElectC1040 = 3,

        [EnumExtension("R2EC169")]
        RightToElectC169 = 4,

        [EnumExtension("DraftIR")]
        DraftInjuryReport = 5,

        [EnumExtension("UnvUser")]
        UnverifiedUser = 6,

        [EnumExtension("EmailVeri")]
        EmailVerification = 7,

        [EnumExtension("CnfrmAdrs")]
        ConfirmAddress = 8,

        [EnumExtension("PreAuthT")]
        PreAuthorizedTreatment = 9,

        [EnumExtension("NewLetter")]
        NewLetter = 10,

        [EnumExtension("R2WrkQuest")]
        ReturnToWorkQues = 11,

        [EnumExtension("PharmBill")]
        PharmacyBilling = 12,

        [EnumExtension("MedAssess")]
        MedicalAssessment = 13,

        [EnumExtension("UpdInjury")]
        UpdateInjury = 14,

        [EnumExtension("PTNudge")]
        PTNudge = 15,

        [EnumExtension("T5")]
        T5 = 16,

        [EnumExtension("UpdateSin")]
        UpdateSin = 17,
    }
}
