namespace Pelraro.Jalmenia.Mobile.Views.ContactUs
{
    using Pelraro.Jalmenia.Mobile.Config;
    using Pelraro.Jalmenia.Mobile.ViewModels.ContactUs;
    using Pelraro.Jalmenia.Mobile.Views.BasePages;
    using Pelraro.Jalmenia.Mobile.Helpers;
    using Pelraro.Jalmenia.Mobile.resx;

    /// <summary>
    /// Update Us Return to Work Page (via Contact Us).
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UpdateUsReturnToWorkPage :
        BaseNavbarPage
    {

    }
}
