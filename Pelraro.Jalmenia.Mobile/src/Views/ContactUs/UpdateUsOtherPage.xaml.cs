/*
 * Constructs a navbar page from its XAML layout and binds it to the view model passed in.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.ContactUs;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.ContactUs;

public partial class UpdateUsOtherPage : BaseNavbarPage
{
    public UpdateUsOtherPage(UpdateUsOtherViewModel updateUsOtherViewModel)
    {
        InitializeComponent();
        // Markup bindings without their own source resolve against this view model.
        BindingContext = updateUsOtherViewModel;
    }
}
