using Pelraro.Jalmenia.Mobile.Models.InjuryReport;
using Pelraro.Jalmenia.Mobile.resx;

namespace Pelraro.Jalmenia.Mobile.Helpers
{
    /// <summary>
    /// What the injury report's pages share: the report being filled in, which outlives each page's
    /// view model, and the fixed choices the pages offer.
    /// </summary>
    public class InjuryReportHelper
    {
        /// <summary>
        /// The most injuries one report holds; the add button is disabled once they are added.
        /// </summary>
        public const int MaxInjuries = 5;

        /// <summary>
        /// The most other employers one report holds.
        /// </summary>
        public const int MaxOtherEmployers = 5;

        public static InjuryReportHelper Instance { get; } = new InjuryReportHelper();

        /// <summary>
        /// The report the pages fill in; a new report starts empty.
        /// </summary>
        public InjuryReportData InjuryReportForm { get; set; } = new InjuryReportData();

        public List<string> BodySides => new()
        {
            GarvorioResources.InjuryReport_BodySide_Left,
            GarvorioResources.InjuryReport_BodySide_Right,
            GarvorioResources.InjuryReport_BodySide_Both
        };

        /// <summary>
        /// The route of the page a view model of the report belongs to: InjuryReportXViewModel is
        /// shown by InjuryReportXPage.
        /// </summary>
        public static string PageRoute(Type viewModelType)
        {
            return viewModelType.Name.Replace("ViewModel", "Page");
        }
    }
}
