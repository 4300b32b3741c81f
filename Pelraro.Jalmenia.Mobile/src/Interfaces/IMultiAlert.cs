using Pelraro.Jalmenia.Mobile.Extensions.Factories;

namespace Pelraro.Jalmenia.Mobile.Interfaces
{
    /// <summary>
    /// Shows the app's popups over the current page.
    /// </summary>
    public interface IMultiAlert
    {
        Task ShowPopupAsync(IJalmeniaPopup popup);
    }
}
