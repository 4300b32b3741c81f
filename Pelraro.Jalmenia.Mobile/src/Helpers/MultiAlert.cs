/*
 * Shows a toolkit popup over the topmost modal page, or over the shell's current page when no
 * modal is open; the popup must also be a Popup.
 */
using CommunityToolkit.Maui.Views;
using Pelraro.Jalmenia.Mobile.Extensions.Factories;
using Pelraro.Jalmenia.Mobile.Interfaces;

namespace Pelraro.Jalmenia.Mobile.Helpers
{
    public class MultiAlert : IMultiAlert
    {
        public Task ShowPopupAsync(IJalmeniaPopup popup)
        {
            var shell = Shell.Current;
            var page = shell.Navigation.ModalStack.LastOrDefault() ?? shell.CurrentPage;
            return page.ShowPopupAsync((Popup)popup);
        }
    }
}
