namespace Pelraro.Jalmenia.Mobile.Views.ContactUs
{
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
        // The controls the page's layout reads back (the answers that show or hide the questions
        // under them); InitializeComponent creates them.
        private RadioButton RadioButtonHaveYouReturnedToWorkYes;
        private RadioButton RadioButtonHaveYouReturnedToWorkNo;
        private RadioButton RadioButtonTellUsDutiesModifiedDuties;
        private RadioButton RadioButtonTellUsHoursReducedHours;
        private RadioButton RadioButtonHaveYouTalkedToYourEmployerYes;
        private CheckBox WhenDoYouExpectUnknownCheckBox;

        public UpdateUsReturnToWorkPage(UpdateUsReturnToWorkViewModel updateUsReturnToWorkViewModel)
            : this()
        {
            BindingContext = updateUsReturnToWorkViewModel;
        }
    }
}
