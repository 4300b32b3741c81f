/*
 * Builds the password-update screen from its XAML and binds it to the view model passed to the
 * constructor.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.UserProfile;

public partial class UserProfileUpdatePasswordPage : BaseTemplatedPage
{

    public UserProfileUpdatePasswordPage(UserProfileUpdatePasswordViewModel userProfileUpdatePasswordViewModel)
    {
        InitializeComponent();

        // Bindings declared in the XAML resolve their paths against this view model.
        BindingContext = userProfileUpdatePasswordViewModel;
    }
}
