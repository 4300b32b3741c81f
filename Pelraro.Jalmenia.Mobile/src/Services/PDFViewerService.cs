using CommunityToolkit.Maui.Views;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.Mobile.Views.Popups.PdfViewer;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// Shows a PDF file in the app's PDF viewer popup over the current page.
    /// </summary>
    public class PDFViewerService : IPDFViewerService
    {
        private readonly INavigationService _navigationService;

        public PDFViewerService(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public void IosViewPdf(string filePath, string fileName)
        {
            _navigationService.CurrentPage().ShowPopup(new PdfViewerPopup(filePath, fileName));
        }
    }
}
