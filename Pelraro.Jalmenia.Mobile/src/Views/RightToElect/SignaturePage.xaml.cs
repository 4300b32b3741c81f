/*
 * Builds the page from its markup and binds it to a signature view model supplied by the caller.
 */
namespace Pelraro.Jalmenia.Mobile.Views.RightToElect {
    public partial class SignaturePage : global::Pelraro.Jalmenia.Mobile.Views.BasePages.BaseTemplatedPage {
        public SignaturePage(global::Pelraro.Jalmenia.Mobile.ViewModels.RightToElect.SignatureViewModel signatureViewModel) {
            InitializeComponent();
            // Bindings declared in the page's markup resolve against this view model.
            BindingContext = signatureViewModel;
        }
    }
}
