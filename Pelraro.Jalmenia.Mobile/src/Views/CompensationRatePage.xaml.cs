/*
 * Builds the page's controls from its markup and binds them to the given view model.
 */
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Jalmenia.Mobile.ViewModels;

namespace Pelraro.Jalmenia.Mobile.Views
{
    public partial class CompensationRatePage
    {
        public CompensationRatePage(CompensationRateViewModel vm)
        {
            InitializeComponent();
            // Markup bindings without their own source resolve against this view model.
            BindingContext = vm;
        }
    }
}
