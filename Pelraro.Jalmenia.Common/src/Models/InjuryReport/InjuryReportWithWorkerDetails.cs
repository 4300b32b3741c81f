/*
 * Extends InjuryReport with the reporting worker's personal and contact details.
 */
namespace Pelraro.Jalmenia.Common.Models.InjuryReport
{
    public class InjuryReportWithWorkerDetails : InjuryReport
    {
        public InjuryReportWorkerDetails InjuryReportWorkerDetails { get; set; }
    }
}
