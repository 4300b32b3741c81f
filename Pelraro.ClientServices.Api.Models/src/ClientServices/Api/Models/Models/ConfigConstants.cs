/*
 * Holds string keys for configuration values, one constant per setting: maintenance message title
 * and text, system date and time, minimum Android and iOS client versions, client timeout minutes,
 * a work agreement PDF, a login switch and three video links.
 */
namespace Pelraro.ClientServices.Api.Models.Models
{
    public class ConfigConstants
    {
        public const string MaintenanceMessageTitle = "MaintenanceMessageTitle";
        /// <summary>
        /// The constant name and its key text differ here, since the key is MaintenanceMessage
        /// without the Content suffix.
        /// </summary>
        public const string MaintenanceMessageContent = "MaintenanceMessage";
        public const string SystemDateTime = "SystemDateTime";
        public const string MinimumAndroidClientVersion = "MinimumAndroidClientVersion";
        public const string MinimumIosClientVersion = "MinimumIosClientVersion";
        public const string ClientTimeOutMinutes = "ClientTimeOutMinutes";
        public const string ModifiedWorkAgreementPdf = "ModifiedWorkAgreementPdf";
        public const string DisableLogin = "DisableLogin";
        public const string WorkerMedicalAttentionVideoUrl = "WorkerMedicalAttentionVideoUrl";
        public const string ReturnToWorkPlanVideoUrl = "ReturnToWorkPlanVideoUrl";
        public const string ReportInjuryVideoUrl = "ReportInjuryVideoUrl";

    }
}
