using System.Diagnostics.CodeAnalysis;
using Pelraro.Jalmenia.Mobile.Models;
using Pelraro.Jalmenia.Mobile.ViewModels;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views;

public partial class ClaimsPage : BaseNavbarPage {

    /// <summary>
    /// The page has no parameterless constructor, so it must be resolved through DI rather than
    /// created directly.
    /// </summary>
    public ClaimsPage(ClaimsViewModel vm) {
        // InitializeComponent must run before BindingContext is set.
        InitializeComponent();

        // Set BindingContext to the viewmodel passed in from DI
        BindingContext = vm;
    }
}
