/*
 * Builds the page's XAML-defined layout, then binds it to the address validation view model passed
 * into the constructor.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.UserProfile;

public partial class UserProfileAddressValidationPage : BaseTemplatedPage
{
    public UserProfileAddressValidationPage(UserProfileAddressValidationViewModel userProfileAddressValidationViewModel)
    {
        InitializeComponent();
        // Assigned after InitializeComponent, so the bindings declared in XAML resolve against
        // this view model.
        BindingContext = userProfileAddressValidationViewModel;
    }
}
