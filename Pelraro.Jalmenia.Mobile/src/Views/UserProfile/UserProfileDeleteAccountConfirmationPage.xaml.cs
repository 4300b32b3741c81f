/*
 * Page that loads its XAML layout and binds it to the view model supplied through its constructor.
 */
using Pelraro.Jalmenia.Mobile.Views.BasePages;
using Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;

namespace Pelraro.Jalmenia.Mobile.Views.UserProfile;

public partial class UserProfileDeleteAccountConfirmationPage : BaseTemplatedPage
{
    public UserProfileDeleteAccountConfirmationPage(UserProfileDeleteAccountConfirmationViewModel userProfileDeleteAccountConfirmationViewModel)
    {
        InitializeComponent();

		// Bindings declared in the XAML resolve against this view model once it is assigned here.
		BindingContext = userProfileDeleteAccountConfirmationViewModel;
    }
}
