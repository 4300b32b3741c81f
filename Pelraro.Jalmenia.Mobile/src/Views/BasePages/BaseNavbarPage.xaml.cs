using Pelraro.Jalmenia.Mobile.ViewModels;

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

        /// <summary>
        /// A page with its view model; the navigation bar shows unless the page hides it.
        /// </summary>
        public BaseNavbarPage(BaseViewModel viewModel)
            : this()
        {
            BaseViewModel = viewModel;
            Shell.SetNavBarIsVisible(this, ShowToolbar);
        }

        public virtual bool ShowToolbar => true;

        public virtual bool ShowLogo => false;

        /// <summary>
        /// The page that back navigation from this page returns to.
        /// </summary>
        public Type PreviousRouteSegment { get; private set; }

        /// <summary>
        /// The page shown when this page's data cannot be fetched.
        /// </summary>
        public Type OnDataRequestRouteSegment { get; set; }

        protected void SetPreviousRouteSegment(Type pageType)
        {
            PreviousRouteSegment = pageType;
        }
    }
}
