using CommunityToolkit.Maui.Views;

namespace Pelraro.Jalmenia.Mobile.Views.Popups.PdfViewer;

/// <summary>
/// Shows a PDF file of the device under its name; the web view renders the PDF itself.
/// </summary>
public partial class PdfViewerPopup : Popup
{
    public PdfViewerPopup(string filePath, string fileName)
    {
        InitializeComponent();
        FileNameLabel.Text = fileName;
        PdfView.Source = new UrlWebViewSource { Url = new Uri(filePath).AbsoluteUri };
    }
}
