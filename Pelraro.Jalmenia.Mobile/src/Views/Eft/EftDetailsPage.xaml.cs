/*
 * Builds the EftDetailsPage view from its XAML and binds it to the injected view model.
 */
using Pelraro.Jalmenia.Mobile.ViewModels.Eft;
using Pelraro.Jalmenia.Mobile.Views.BasePages;

namespace Pelraro.Jalmenia.Mobile.Views.Eft;

public partial class EftDetailsPage
{
    public EftDetailsPage(EftDetailsViewModel eftDetailsViewModel) : base(eftDetailsViewModel)
    {
        InitializeComponent();
        // The XAML bindings resolve against the same view model that was passed to the base
        // constructor.
        BindingContext = eftDetailsViewModel;
    }
}
