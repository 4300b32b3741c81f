/*
 * String keys whose values equal their own identifiers, so callers can share one spelling for each
 * key name.
 */
namespace Pelraro.Jalmenia.Common.Constants
{
    public class DashboardConstants
    {
        public const string IsUnverifiedUser = "IsUnverifiedUser";

        public const string HasDraftInjuryReport = "HasDraftInjuryReport";

        public const string IsClaimNumberFound = "IsClaimNumberFound";

        public const string IsFeatureLockRequired = "IsFeatureLockRequired";

        public const string FirstName = "FirstName";

        public const string LastName = "LastName";

        public const string DraftLifetimeDays = "DraftLifetimeDays";

        /// <summary>
        /// These three keys match the three property names of InjuryReportAddressMatchResult.
        /// </summary>
        public const string InjuryReportLiveOutsideOfAlberta = "InjuryReportLiveOutsideOfAlberta";

        public const string InjuryReportSubmittedDateTime = "InjuryReportSubmittedDateTime";

        public const string AddressLiveOutsideOfAlberta = "AddressLiveOutsideOfAlberta";

        public const string RightToElectClaimNumber = "RightToElectClaimNumber";

    }
}
