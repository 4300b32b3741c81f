namespace Pelraro.Jalmenia.Mobile.Views.AccountRegistration;

using CommunityToolkit.Maui.Converters;
using Pelraro.Jalmenia.Mobile.ViewModels.AccountRegistration;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

/// <summary>
/// This represents the entry page user interface logic for the ClaimVerification counterpart.
/// </summary>
public partial class ClaimVerificationPage : BaseTemplatedPage
{
    public ClaimVerificationPage( ClaimVerificationViewModel claimVerificationViewModel )
    {
        // Builds the page's controls before the binding context is assigned.
        this.InitializeComponent();
        // The XAML's compiled bindings assume this view model type, so the context must stay a
        // ClaimVerificationViewModel.
        this.BindingContext = claimVerificationViewModel;
    }
}
