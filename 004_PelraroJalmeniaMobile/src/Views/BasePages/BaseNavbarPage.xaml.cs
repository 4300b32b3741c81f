namespace Pelraro.Jalmenia.Mobile.Views.BasePages
{
    /// <summary>
    /// Base Page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseNavbarPage : BaseTemplatedPage
    {
        /// <summary>
        /// Loads this page's own XAML after the templated base has already applied the page
        /// template.
        /// </summary>
        public BaseNavbarPage()
            : base()
        {
            this.InitializeComponent();
        }
    }
}
