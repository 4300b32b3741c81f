/*
 * Builds the page and, whenever an UpdateUsReturnToWorkViewModel becomes its binding context,
 * makes bound controls re-query whether its cancel command can run.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.ContactUs;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.ContactUs;

public partial class UpdateUsReturnToWorkPage : BaseNavbarPage
{
    public UpdateUsReturnToWorkPage()
	{
		InitializeComponent();
		// The binding context can be set after construction, so the check runs on each change; any
		// other context type is ignored.
		this.BindingContextChanged += (sender, args) =>
		{
			if (this.BindingContext is UpdateUsReturnToWorkViewModel viewModel)
                viewModel.CancelCommand.NotifyCanExecuteChanged();
		};

    }
}
