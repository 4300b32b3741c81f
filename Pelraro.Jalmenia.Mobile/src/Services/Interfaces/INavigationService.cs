namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    /// <summary>
    /// Contract for moving between the app's pages in the shell. Each page's route is its type
    /// name.
    /// </summary>
    public interface INavigationService
    {
        Page CurrentPage();
        Task ShellPushAsync<TPage>(bool useModalNavigation = false) where TPage : Page;
        Task ShellPushAsync<TPage>(IDictionary<string, object> parameters, bool useModalNavigation = false) where TPage : Page;
        Task ShellPushAsync(string route, IDictionary<string, object> parameters = null);
        Task ShellPushRootAsync<TPage>() where TPage : Page;
        Task ShellPopAsync(int count = 1);
    }
}
