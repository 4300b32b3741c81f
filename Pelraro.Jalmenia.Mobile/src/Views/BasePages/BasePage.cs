/*
 * Base for content pages: sets the back button title and tap-to-hide keyboard behaviour, keeps a
 * view model that is also the binding context, and runs that view model's initialize command each
 * time the page is navigated to.
 */
namespace Pelraro.Jalmenia.Mobile.Views.BasePages
{
    using Microsoft.Maui.Graphics;
    using Pelraro.Jalmenia.Mobile.Helpers;
    using Pelraro.Jalmenia.Mobile.resx;
    using Pelraro.Jalmenia.Mobile.ViewModels;

    /// <summary>
    /// Base Page.
    /// </summary>
    public abstract partial class BasePage : ContentPage
    {
        private BaseViewModel _baseViewModel;

        public string TrackingTag => AnalyticsHelper.GetTrackingTag(this);

        public BasePage()
        {
            NavigationPage.SetBackButtonTitle(this, GarvorioResources.Global_BackButton);
            HideSoftInputOnTapped = true;
          
        }

        public BaseViewModel BaseViewModel
        {
            get => _baseViewModel;
            // Assigning here keeps the field and BindingContext equal; OnNavigatedTo reads
            // BindingContext, so a view model set there directly still initializes but leaves this
            // property unchanged.
            set => BindingContext = _baseViewModel = value;
        }

        protected override async void OnNavigatedTo(NavigatedToEventArgs args)
        {
            base.OnNavigatedTo(args);
            if (BindingContext is BaseViewModel viewModel)
            {
                await viewModel.InitializeCommand.ExecuteAsync(default);
            }
        }

        [Obsolete]
        protected void HandleApplicationError(Exception ex)
        {
            BaseViewModel.OnApplicationErrorOccurred(ex);
        }
    }
}
