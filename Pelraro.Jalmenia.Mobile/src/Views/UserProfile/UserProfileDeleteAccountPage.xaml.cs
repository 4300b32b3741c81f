/*
 * Builds the page from its markup and binds it to the view model passed to its constructor.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.UserProfile;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.UserProfile;

public partial class UserProfileDeleteAccountPage : BaseTemplatedPage
{
    public UserProfileDeleteAccountPage(UserProfileDeleteAccountViewModel userProfileDeleteAccountViewModel)
	{
		InitializeComponent();
		// Bindings declared in the page's markup resolve against the supplied view model from this
		// point on.
		BindingContext = userProfileDeleteAccountViewModel;
	}
}
