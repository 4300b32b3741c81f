/*
 * Builds the page's XAML layout, then binds it to the view model passed in.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.UserProfile;

public partial class UserProfileUpdateAddressPage : BaseTemplatedPage
{
	public UserProfileUpdateAddressPage(UserProfileUpdateAddressViewModel userProfileUpdateAddressViewModel)
	{
		InitializeComponent();

        // Child elements inherit this as their binding source.
        BindingContext = userProfileUpdateAddressViewModel;
    }
}
