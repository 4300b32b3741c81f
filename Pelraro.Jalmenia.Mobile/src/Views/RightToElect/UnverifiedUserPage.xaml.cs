/*
 * Builds the page from its XAML and binds it to the view model passed to its constructor.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls.Xaml;
using Pelraro.Jalmenia.Mobile.ViewModels.RightToElect;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.RightToElect;

public partial class UnverifiedUserPage : BaseTemplatedPage
{
    public UnverifiedUserPage(UnverifiedUserViewModel unverifiedUserViewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent so the XAML bindings resolve against this view model.
        BindingContext = unverifiedUserViewModel;
    }
}
