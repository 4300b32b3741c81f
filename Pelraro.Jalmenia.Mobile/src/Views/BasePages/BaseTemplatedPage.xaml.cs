namespace Pelraro.Jalmenia.Mobile.Views.BasePages
{
    using Pelraro.Jalmenia.Mobile.Controls;
    using Pelraro.Jalmenia.Mobile.Controls.Pages;
    using Pelraro.Jalmenia.Mobile.ViewModels;

    /// <summary>
    /// Base Page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BaseTemplatedPage : BasePage
    {
        /// <summary>
        /// Gets or sets the indicator.
        /// </summary>
        public ScrollDownIndicator Indicator { get; set; }

        public BaseTemplatedPage()
        {
            this.InitializeComponent();
            // Looks up the scroll indicator by name in the page template; stays null if the
            // template has none.
            Indicator = (ScrollDownIndicator)GetTemplateChild("ScrollIndicator");
            // Notifies bindings because the property was set without raising change notification.
            this.OnPropertyChanged(nameof(Indicator));
        }

        /// <summary>
        /// A page with its view model.
        /// </summary>
        public BaseTemplatedPage(BaseViewModel viewModel)
            : this()
        {
            BaseViewModel = viewModel;
        }

    }
}
