namespace Pelraro.Jalmenia.Mobile.ContentViews;

/// <summary>
/// The shared contact number and support e-mail (Helpers/ContactInfo); tapping the e-mail runs the
/// page's SendEmailAddressCommand, through the inherited BindingContext.
/// </summary>
public partial class EBusContactInfoView : ContentView
{
    public EBusContactInfoView()
    {
        InitializeComponent();
    }
}
