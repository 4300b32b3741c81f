/*
 * Templated page base whose constructor runs the base page setup first, then loads its own
 * compiled XAML; it adds no members of its own.
 */
namespace Pelraro.Jalmenia.Mobile.Views.BasePages
{
    using Pelraro.Jalmenia.Mobile.Helpers;
    using Pelraro.Jalmenia.Mobile.resx;
    using Pelraro.Jalmenia.Mobile.ViewModels;

    /// <summary>
    /// Injury Report Base Page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InjuryReportBasePage :
        BaseTemplatedPage
    {
        public InjuryReportBasePage()
            : base()
        {
            this.InitializeComponent();
        }
    }
}
