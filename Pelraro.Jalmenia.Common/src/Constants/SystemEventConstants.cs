/*
 * Gathers the string type codes for system events, such as a PT nudge, a letter view, a SIN entry,
 * an injury report draft or a T5 request, as public constants.
 */
namespace Pelraro.Jalmenia.Common.Constants
{
    public class SystemEventConstants
    {
        public const string PTNudgeEventTypeCd = "PT_NUDGE";
        public const string ViewLetterEventTypeCd = "VIEW_LETTER";
        public const string UpdateSINTypeCd = "SIN_ENTRY";
        public const string SubmitInjuryReportTypeCd = "INJURY_REPORT_DRAFT";
        public const string UpdateUsTypeCd = "UPDATE_US";
        public const string RequestT5TypeCd = "REQUEST_T5";
        public const string ExpenseSubmissionTypeCd = "EXPENSE_SUBMISSION";
        public const string StayJobConnectedTypeCd = "STAY_JOB_CONNECTED";
        /// <summary>
        /// Unlike its neighbours, this name has no TypeCd suffix, but its value is a type code
        /// string like theirs.
        /// </summary>
        public const string RemoveSinNotification = "REMOVE_SIN_NOTIF";
        public const string ActionTypeCd = "ACTION_REQUIRED";
    }
}
