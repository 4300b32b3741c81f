/*
 * Loads the technical-issues contact page from its XAML layout and makes the injected view model
 * the source for its bindings.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Pelraro.Jalmenia.Mobile.ContentViews;
using Pelraro.Jalmenia.Mobile.ViewModels.ContactUs;
using Pelraro.Jalmenia.Mobile.Views.BasePages;
using Pelraro.Jalmenia.Mobile.resx;
using Pelraro.Common.Mobile.Controls;

namespace Pelraro.Jalmenia.Mobile.Views.ContactUs;

public partial class ContactUsTechnicalIssuesPage : BaseNavbarPage
{
    public ContactUsTechnicalIssuesPage(ContactUsTechnicalIssuesViewModel contactUsTechnicalIssuesViewModel)
    {
        InitializeComponent();

        // Controls created above inherit this context, so their XAML bindings read from the view
        // model.
        BindingContext = contactUsTechnicalIssuesViewModel;
    }
}
