namespace Pelraro.Jalmenia.Mobile.ContentViews;

/// <summary>
/// The technical support contact: what to do, and the support e-mail address, whose tap goes to
/// the page's view model (SendEmailAddressCommand).
/// </summary>
public partial class EBusContactInfoView : ContentView
{
    public EBusContactInfoView()
    {
        InitializeComponent();
    }
}
