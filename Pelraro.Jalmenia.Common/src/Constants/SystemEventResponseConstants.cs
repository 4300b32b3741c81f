/*
 * Holds the answer strings for system events; five of these constants share the value "YES", so a
 * response matching one matches them all.
 */
namespace Pelraro.Jalmenia.Common.Constants
{
    public class SystemEventResponseConstants
    {
        public const string PTNudgeEventTypeTxtYes = "YES";
        public const string PTNudgeEventTypeTxtNo = "NO";
        public const string PTNudgeEventTypeTxtNotSure = "NOT_SURE";
        public const string UpdateSINTxtYes = "YES";
        public const string SubmitInjuryReportTypeTxtYes = "YES";
        public const string RequestT5TxtYes = "YES";
        public const string StayJobConnectedTxtYes = "YES";
    }
}
