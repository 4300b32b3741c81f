/*
 * Declares an iOS PDF display call taking a path and file name.
 */
using System.Diagnostics.CodeAnalysis;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface IPDFViewerService
    {
        void IosViewPdf(string filePath, string fileName);
    }
}
