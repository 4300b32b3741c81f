/*
 * Moves between pages through the current MAUI Shell. A push either goes modally, with the page
 * taken straight from the injected service provider, or goes by route, where the route is the page
 * type's name. ShellPushRootAsync first adds a hidden ShellContent for a page the shell does not
 * yet know, then switches to it with an absolute route. CurrentPage and ShellPopAsync look at the
 * modal stack first, so an open modal page counts as the top of the navigation.
 */
using Pelraro.Jalmenia.Mobile.Services.Interfaces;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// Shell navigation by page: each page is registered under a route named after its type
    /// (MauiProgram), and the shell creates it from the app's services, so its view model is
    /// injected.
    /// </summary>
    public class NavigationService : INavigationService
    {
        private readonly IServiceProvider _services;

        public NavigationService(IServiceProvider services)
        {
            _services = services;
        }

        public Page CurrentPage()
        {
            var shell = Shell.Current;
            // The last modal page is the topmost one, so the shell's current page is used only
            // when no modal is open. With no shell, the result is null.
            return shell?.Navigation.ModalStack.LastOrDefault() ?? shell?.CurrentPage;
        }

        public Task ShellPushAsync<TPage>(bool useModalNavigation = false) where TPage : Page
        {
            // An empty parameter dictionary stands in for none, so both generic overloads share
            // one path.
            return ShellPushAsync<TPage>(new Dictionary<string, object>(), useModalNavigation);
        }

        public Task ShellPushAsync<TPage>(IDictionary<string, object> parameters, bool useModalNavigation = false) where TPage : Page
        {
            if (useModalNavigation)
            {
                // The page is resolved from the service provider rather than by route, so it must
                // be registered there.
                return Shell.Current.Navigation.PushModalAsync(_services.GetRequiredService<TPage>());
            }
            // The route is the type's short name, so a page class CredentialSetupPage goes to the
            // route "CredentialSetupPage".
            return ShellPushAsync(typeof(TPage).Name, parameters);
        }

        public Task ShellPushAsync(string route, IDictionary<string, object> parameters = null)
        {
            // The parameters are copied into a new dictionary before GoToAsync gets them, and null
            // becomes an empty dictionary.
            return Shell.Current.GoToAsync(route, new Dictionary<string, object>(parameters ?? new Dictionary<string, object>()));
        }

        /// <summary>
        /// Makes the page the shell's only page, dropping the whole navigation stack.
        /// </summary>
        public async Task ShellPushRootAsync<TPage>() where TPage : Page
        {
            var shell = Shell.Current;
            var route = typeof(TPage).Name;
            // Searches every item, section and content of the shell for the route, so a page that
            // is already declared is not added twice.
            if (!shell.Items.SelectMany(i => i.Items).SelectMany(s => s.Items).Any(c => c.Route == route))
            {
                // FlyoutItemIsVisible false keeps the added root out of the flyout menu, and the
                // DataTemplate creates the page only when the shell navigates to it.
                shell.Items.Add(new ShellContent { Route = route, FlyoutItemIsVisible = false, ContentTemplate = new DataTemplate(typeof(TPage)) });
            }
            // Modal pages sit above the shell's stack, so all of them are closed first, without
            // animation, before the root changes.
            while (shell.Navigation.ModalStack.Count > 0)
            {
                await shell.Navigation.PopModalAsync(false);
            }
            // The leading // makes the route absolute, which replaces the navigation stack instead
            // of pushing onto it.
            await shell.GoToAsync("//" + route, false);
        }

        public async Task ShellPopAsync(int count = 1)
        {
            var shell = Shell.Current;
            for (var i = 0; i < count; i++)
            {
                // Each step closes a modal page while one is open and pops the shell stack only
                // after that. With count 2 and one modal open, the modal closes and then one
                // pushed page is popped; a count of zero or less does nothing.
                if (shell.Navigation.ModalStack.Count > 0)
                    await shell.Navigation.PopModalAsync();
                else
                    await shell.Navigation.PopAsync();
            }
        }
    }
}
