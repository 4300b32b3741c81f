using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

/// <summary>
/// Represents the PaymentsPage, which extends BaseNavbarPage.
/// </summary>
public partial class PaymentsPage : BaseNavbarPage
{
    /// <summary>
    /// Initializes a new instance of the PaymentsPage class.
    /// </summary>
    /// <param name="paymentsViewModel">The PaymentsViewModel associated with the page.</param>
    public PaymentsPage(PaymentsViewModel paymentsViewModel)
    {
        InitializeComponent();
        // The XAML compiles its bindings against PaymentsViewModel, and its Disappearing behavior
        // takes this context to clear the payments when the page closes.
        BindingContext = paymentsViewModel;
    }
}
