// The phone stand-in (not part of the app): a console program that plays the phone's part for the
// app. It gives MAUI what a phone platform gives
// (a UI thread, Essentials, answers to alerts and popups), starts the app through its own
// MauiProgram.CreateMauiApp(), creates the window, sends start, then reads commands from stdin:
//   show | type TARGET TEXT | tap TARGET | pick TARGET ITEM | date TARGET yyyy-MM-dd
//   check TARGET on|off | scroll TARGET | draw TARGET x,y x,y ... | back | answer BUTTON [TEXT]
//   wait [ms] | quit
// TARGET is an x:Name, an AutomationId or the element's visible text ("quote" it when it has spaces
// and more follows). Data: $DEVICEHOST_DATA or ~/.devicehost; --reset clears it first. --server URL
// gives the app the server stand-in's address; $DEVICEHOST_CULTURE is the locale (en-CA).
using System.Linq.Expressions;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Hosting;

namespace DeviceHost;

static class Program
{
    static MainLoop Loop;
    static Window Win;

    static int Main(string[] args)
    {
        var dataDir = Environment.GetEnvironmentVariable("DEVICEHOST_DATA") is { Length: > 0 } d ? d
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".devicehost");
        if (args.Contains("--reset") && Directory.Exists(dataDir))
        {
            foreach (var f in new[] { "preferences.json", "securestorage.json" }) File.Delete(Path.Combine(dataDir, f));
            foreach (var f in new[] { "files", "cache" }) if (Directory.Exists(Path.Combine(dataDir, f))) Directory.Delete(Path.Combine(dataDir, f), true);
        }
        Directory.CreateDirectory(dataDir);

        // The phone's settings: its locale, and with --server URL the app's launch settings that
        // point it at the server stand-in.
        var culture = new System.Globalization.CultureInfo(Environment.GetEnvironmentVariable("DEVICEHOST_CULTURE") is { Length: > 0 } c ? c : "en-CA");
        System.Globalization.CultureInfo.DefaultThreadCurrentCulture = System.Globalization.CultureInfo.DefaultThreadCurrentUICulture = culture;
        System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.CurrentUICulture = culture;
        var server = Array.IndexOf(args, "--server");
        if (server >= 0 && server + 1 < args.Length)
        {
            Environment.SetEnvironmentVariable("LaunchSettings__ApiBaseAddress", args[server + 1]);
            Environment.SetEnvironmentVariable("LaunchSettings__OktaDomain", args[server + 1]);
        }

        // The UI thread: this one.
        Loop = new MainLoop { OnError = e => Console.WriteLine(Describe(e)), OnIdle = OnIdle };
        SynchronizationContext.SetSynchronizationContext(new LoopSyncContext(Loop));
        DispatcherProvider.SetCurrent(Loop);
        HttpWatch.Start();
        try
        {
            var start = FindStart();
            Essentials.Install(dataDir, start.Assembly, Loop);
            Console.WriteLine($"[phone] data in {dataDir}; starting {start.FullName}");
            var mauiApp = (MauiApp)start.GetMethod("CreateMauiApp", BindingFlags.Static | BindingFlags.Public)!.Invoke(null, null)!;
            StartApp(mauiApp);
        }
        catch (Exception e)
        {
            Console.WriteLine(Describe(e));
            return 1;
        }
        Loop.RunUntilIdle();
        PrintStatus();

        var lines = new System.Collections.Concurrent.BlockingCollection<string>();
        new Thread(() => { string l; while ((l = Console.ReadLine()) != null) lines.Add(l); lines.CompleteAdding(); }) { IsBackground = true }.Start();
        while (true)
        {
            string line;
            while (!lines.TryTake(out line, 0))
            {
                if (lines.IsCompleted) { line = "quit"; break; }
                Loop.RunFor(20); // the phone keeps running while it waits for the user
            }
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith('#')) continue;
            Console.WriteLine("> " + line);
            if (Run(line)) break;
        }
        Stop();
        return 0;
    }

    /// <summary>The app's MauiProgram: the type named at build time, else any MauiProgram.CreateMauiApp() beside the host.</summary>
    static Type FindStart()
    {
        var name = Environment.GetEnvironmentVariable("DEVICEHOST_APP_START")
            ?? typeof(Program).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().FirstOrDefault(a => a.Key == "AppStartType")?.Value;
        static bool IsStart(Type t) => t?.GetMethod("CreateMauiApp", BindingFlags.Static | BindingFlags.Public, Type.EmptyTypes)?.ReturnType == typeof(MauiApp);
        var named = string.IsNullOrEmpty(name) ? null : Type.GetType(name, throwOnError: false);
        if (IsStart(named)) return named;
        foreach (var dll in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
        {
            var file = Path.GetFileName(dll);
            if (file.StartsWith("Microsoft.") || file.StartsWith("System.") || file.StartsWith("DeviceHost.")) continue;
            Type[] types;
            try { types = Assembly.LoadFrom(dll).GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            catch (Exception) { continue; }
            var found = types.FirstOrDefault(t => t.Name == "MauiProgram" && IsStart(t));
            if (found != null) return found;
        }
        throw new InvalidOperationException($"No MauiProgram.CreateMauiApp() found (looked for '{name}').");
    }

    // ---------------------------------------------------------------- the platform's start

    /// <summary>A platform's handler for the Application and the Window: it only carries their MauiContext.</summary>
    sealed class ContextHandler : IElementHandler
    {
        public ContextHandler(IMauiContext context) => MauiContext = context;
        /// <summary>
        /// There is no native view behind the application or window here: PlatformView is always
        /// null, where a real platform handler returns the native control it created.
        /// </summary>
        public object PlatformView => null;
        public IElement VirtualView { get; private set; }
        public IMauiContext MauiContext { get; private set; }
        public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;
        public void SetVirtualView(IElement view) => VirtualView = view;
        /// <summary>
        /// Property changes are dropped. A real platform handler maps each changed property onto
        /// its native view.
        /// </summary>
        public void UpdateValue(string property) { }
        public void Invoke(string command, object args = null)
        {
            // Every density request gets the same fixed value. A phone's platform reports the
            // density of its own screen.
            if (args is RetrievePlatformValueRequest<float> density) density.SetResult(2.75f); // RequestDisplayDensity
        }
        public void DisconnectHandler() { }
    }

    /// <summary>Animations on a phone with animations turned off: each one jumps to its end at once.</summary>
    sealed class NoAnimationTicker : Ticker { public NoAnimationTicker() => SystemEnabled = false; }

    /// <summary>The app's services, with the phone's animation manager in front.</summary>
    sealed class PhoneServices(IServiceProvider inner) : IKeyedServiceProvider
    {
        readonly IAnimationManager _animations = new AnimationManager(new NoAnimationTicker());
        public object GetService(Type t) =>
            t == typeof(IAnimationManager) ? _animations : t == typeof(ITicker) ? _animations.Ticker : inner.GetService(t);
        public object GetKeyedService(Type t, object key) => ((IKeyedServiceProvider)inner).GetKeyedService(t, key);
        public object GetRequiredKeyedService(Type t, object key) => ((IKeyedServiceProvider)inner).GetRequiredKeyedService(t, key);
    }

    static void StartApp(MauiApp mauiApp)
    {
        var app = mauiApp.Services.GetRequiredService<IApplication>();
        var appContext = new MauiContext(new PhoneServices(mauiApp.Services));
        app.Handler = new ContextHandler(appContext);

        // As a platform does: a window-scoped context, CreateWindow with an activation state, then the
        // window's lifecycle: Created (which sends the app's OnStart), then Activated.
        var scope = mauiApp.Services.CreateScope();
        var windowContext = new MauiContext(new PhoneServices(scope.ServiceProvider));
        var window = app.CreateWindow(new ActivationState(windowContext));
        Win = window as Window ?? throw new InvalidOperationException("CreateWindow did not return a Microsoft.Maui.Controls.Window");
        window.Handler = new ContextHandler(windowContext);
        InstallAlerts();
        window.Created();
        window.Activated();
    }

    static void Stop()
    {
        try
        {
            ((IWindow)Win).Deactivated();
            ((IWindow)Win).Stopped();
            Loop.RunUntilIdle(100, 2000);
        }
        catch (Exception e) { Console.WriteLine(Describe(e)); }
        Console.WriteLine("[phone] stopped");
    }

    // ---------------------------------------------------------------- alerts

    /// <summary>An open alert, action sheet, prompt or popup.</summary>
    sealed class Dialog
    {
        public string Kind, Title, Message;
        public string[] Buttons;
        public Element Popup;
        public Func<string, string, bool> Answer; // (button, text) -> was it one of the buttons
        public Action Dismiss;                    // the back button
    }

    static readonly List<Dialog> Alerts = new();
    static object _alertSubscription;

    /// <summary>A dialog is on screen; the list belongs to the UI thread.</summary>
    static void Open(Dialog d)
    {
        if (Loop.IsDispatchRequired) Loop.Dispatch(() => Alerts.Add(d));
        else Alerts.Add(d);
    }

    static bool Eq(string a, string b) => a != null && b != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Page.DisplayAlert/ActionSheet/Prompt go to the window's internal AlertManager, which hands them
    /// to its platform subscription. The host gives it MAUI's own DelegateAlertSubscription (the one
    /// MAUI builds from keyed DisplayAlert/ActionSheet/Prompt delegates), wired to the Alerts list.
    /// </summary>
    static void InstallAlerts()
    {
        var asm = typeof(Window).Assembly;
        var subscription = asm.GetType("Microsoft.Maui.Controls.Platform.IAlertManagerSubscription", true);
        var fallback = Expression.Lambda(typeof(Func<>).MakeGenericType(subscription),
            Expression.New(asm.GetType("Microsoft.Maui.Controls.Platform.AlertManager+AlertRequestHelper", true))).Compile();

        Func<Page, AlertArguments, Task<bool>> alert = (page, a) =>
        {
            var done = new TaskCompletionSource<bool>();
            Open(new Dialog
            {
                Kind = "Alert", Title = a.Title, Message = a.Message,
                Buttons = new[] { a.Accept, a.Cancel }.Where(b => !string.IsNullOrEmpty(b)).ToArray(),
                Answer = (b, _) => Eq(b, a.Accept) ? done.TrySetResult(true) : Eq(b, a.Cancel) && done.TrySetResult(false),
                Dismiss = () => done.TrySetResult(false),
            });
            return done.Task;
        };
        Func<Page, ActionSheetArguments, Task<string>> sheet = (page, a) =>
        {
            var done = new TaskCompletionSource<string>();
            var buttons = (a.Buttons ?? Enumerable.Empty<string>()).Append(a.Destruction).Append(a.Cancel).Where(b => !string.IsNullOrEmpty(b)).ToArray();
            Open(new Dialog
            {
                Kind = "ActionSheet", Title = a.Title, Buttons = buttons,
                Answer = (b, _) => buttons.FirstOrDefault(x => Eq(x, b)) is { } hit && done.TrySetResult(hit),
                Dismiss = () => done.TrySetResult(a.Cancel),
            });
            return done.Task;
        };
        Func<Page, PromptArguments, Task<string>> prompt = (page, a) =>
        {
            var done = new TaskCompletionSource<string>();
            Open(new Dialog
            {
                Kind = "Prompt",
                Title = a.Title,
                Message = a.Message + (string.IsNullOrEmpty(a.Placeholder) ? "" : $" [{a.Placeholder}]")
                    + (string.IsNullOrEmpty(a.InitialValue) ? "" : $" = \"{a.InitialValue}\""),
                Buttons = new[] { a.Accept + " TEXT", a.Cancel }.Where(b => b.Trim() != "TEXT" && b.Length > 0).ToArray(),
                Answer = (b, text) => Eq(b, a.Accept) ? done.TrySetResult(text ?? a.InitialValue ?? "")
                    : Eq(b, a.Cancel) && done.TrySetResult(null),
                Dismiss = () => done.TrySetResult(null),
            });
            return done.Task;
        };
        _alertSubscription = Activator.CreateInstance(
            asm.GetType("Microsoft.Maui.Controls.Platform.DelegateAlertSubscription", true),
            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
            new object[] { alert, sheet, prompt, fallback }, null);
        EnsureAlertSubscription();
    }

    static void EnsureAlertSubscription()
    {
        // The window drops its subscription whenever its page changes; give it back.
        var manager = typeof(Window).GetProperty("AlertManager", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(Win);
        var field = manager?.GetType().GetField("_subscription", BindingFlags.Instance | BindingFlags.NonPublic);
        if (field != null && field.GetValue(manager) == null) field.SetValue(manager, _alertSubscription);
    }

    static readonly FieldInfo PendingField = typeof(Page).GetField("_pendingActions", BindingFlags.Instance | BindingFlags.NonPublic);
    static readonly MethodInfo FlushPending = typeof(Page).GetMethod("FlushPendingActions", BindingFlags.Instance | BindingFlags.NonPublic);

    /// <summary>
    /// When the queue is empty: a page that has no platform view keeps its DisplayAlert requests until
    /// it is navigated to; on the phone every page in the window is on screen by now, so hand them on.
    /// </summary>
    static bool OnIdle()
    {
        if (Win == null) return false;
        try
        {
            EnsureAlertSubscription();
            // A shell's pages are made when the platform first shows them (ContentTemplate): make the shown one.
            if (Win.Page is Shell { CurrentItem.CurrentItem.CurrentItem: IShellContentController content }
                && content.Page == null && FailedContent.Add(content))
            {
                content.GetOrCreateContent();
                FailedContent.Remove(content);
                return true;
            }
            foreach (var page in Pages().Distinct().ToList())
                if (page.Window != null && PendingField?.GetValue(page) is List<Action> { Count: > 0 })
                {
                    FlushPending.Invoke(page, new object[] { page, EventArgs.Empty });
                    return true;
                }
            // The phone lays out the page it shows: each label gets its first size once, as the
            // controls that wait for their label's first layout (SizeChanged) expect.
            var unsized = Screen.Walk(Screen.CurrentPage(Win) ?? (Element)Win).Select(n => n.El).OfType<Label>().Where(v => v.Width < 0).ToList();
            // Every label still without a size gets the same fixed 360 by 48 rectangle, whatever
            // its text or place in the layout. A phone's layout pass measures each label and gives
            // it its own size.
            foreach (var view in unsized)
                ((IView)view).Arrange(new Rect(0, 0, 360, 48));
            if (unsized.Count > 0) return true;
        }
        catch (Exception e) { Console.WriteLine(Describe(e)); }
        return false;
    }

    /// <summary>Shell contents whose page could not be made: not tried again.</summary>
    static readonly HashSet<object> FailedContent = new();

    static IEnumerable<Page> Pages()
    {
        IEnumerable<Page> Expand(Page p)
        {
            if (p == null) yield break;
            yield return p;
            IEnumerable<Page> inner = p switch
            {
                Shell s => s.Items.SelectMany(i => i.Items).SelectMany(sec => sec.Items
                    .Select(c => ((IShellContentController)c).Page).Concat(sec.Stack).Concat(sec.Navigation.ModalStack)),
                NavigationPage n => n.Navigation.NavigationStack,
                FlyoutPage f => new[] { f.Flyout, f.Detail },
                TabbedPage t => t.Children,
                _ => Enumerable.Empty<Page>(),
            };
            foreach (var k in inner.Where(k => k != null && k != p).ToList())
                foreach (var x in Expand(k)) yield return x;
        }
        return Expand(Win.Page).Concat(Win.Navigation.ModalStack.SelectMany(Expand));
    }

    // ======== POPUP HOOK: CommunityToolkit.Maui stand-in (stubs/CommunityToolkit.Maui) ========
    // OpenPopups returns the stand-in's open popups, oldest first; ClosePopup closes one with a
    // result (what `answer BUTTON` and `back` do when no button in it carries that text).
    static readonly Type PopupType = Type.GetType("CommunityToolkit.Maui.Views.Popup, CommunityToolkit.Maui");
    static IReadOnlyList<Element> OpenPopups() => PopupType?.GetProperty("OpenPopups")?.GetValue(null) as IReadOnlyList<Element> ?? Array.Empty<Element>();
    static void ClosePopup(Element popup, object result) => PopupType.GetMethod("Close").Invoke(popup, new[] { result });
    // ======== end of popup hook ========

    static List<Dialog> OpenDialogs()
    {
        var popups = OpenPopups().Select(p => new Dialog
        {
            Kind = "Popup " + p.GetType().Name, Popup = p,
            Answer = (b, _) =>
            {
                var hit = Screen.Walk(p).FirstOrDefault(n => Eq(n.Text, b) || Eq(Screen.XName(n.El), b));
                if (hit != null) return Tap(hit) == null;
                ClosePopup(p, b);
                return true;
            },
            Dismiss = () => ClosePopup(p, null),
        });
        return popups.Concat(Alerts).ToList();
    }

    static void PrintStatus(bool title = true)
    {
        foreach (var d in OpenDialogs())
        {
            if (d.Popup != null)
            {
                Console.WriteLine($"[{d.Kind}]");
                foreach (var n in Screen.Walk(d.Popup).Where(n => n.Line != null)) Console.WriteLine("  " + n.Line);
            }
            else
            {
                var text = Screen.OneLine(string.Join(": ", new[] { d.Title, d.Message }.Where(s => !string.IsNullOrEmpty(s))));
                Console.WriteLine($"[{d.Kind}] {text}  (answer: {string.Join(" | ", d.Buttons)})");
            }
        }
        if (title) Console.WriteLine("page: " + Screen.Title(Screen.CurrentPage(Win)) + (Environment.GetEnvironmentVariable("DEVICEHOST_TRACE") == "1" && Shell.Current is Shell sh ? $"  [{sh.CurrentState?.Location} stack={sh.CurrentItem?.CurrentItem?.Stack.Count}]" : ""));
    }

    // ---------------------------------------------------------------- commands

    /// <summary>Runs one command line; true for quit.</summary>
    static bool Run(string line)
    {
        var (cmd, rest) = Split(line);
        bool showTitle = true;
        try
        {
            switch (cmd.ToLowerInvariant())
            {
                case "quit": case "exit": return true;
                case "show": Show(); showTitle = false; break;
                case "wait": Loop.RunFor(int.TryParse(rest, out var ms) ? ms : 1000); break;
                case "scroll":
                {
                    // Scrolls a scroll view or a list (or the one inside TARGET) to its end, as a finger would;
                    // a list at its end asks for more items when it has a threshold for that.
                    var scrolled = Control<Element>(Find(rest, e => e is ScrollView or ItemsView), e => e is ScrollView or ItemsView);
                    if (scrolled is ItemsView list)
                    {
                        // The list is told directly that its end is near, and none of its items
                        // move. On a phone this event comes from the list's own scrolling as the
                        // user nears the last items.
                        if (list.RemainingItemsThreshold >= 0) list.SendRemainingItemsThresholdReached();
                        break;
                    }
                    var scroll = (ScrollView)scrolled;
                    ((IScrollViewController)scroll).SetScrolledPosition(0, Math.Max(scroll.ContentSize.Height - scroll.Height, 0));
                    break;
                }
                case "answer": Answer(rest); break;
                case "back": Back(); break;
                case "tap": Report(Tap(Find(rest, e => e is Button or ImageButton or MenuItem or BaseShellItem || e is View { GestureRecognizers.Count: > 0 } || e is GestureElement { GestureRecognizers.Count: > 0 }))); break;
                case "type":
                {
                    var (target, text) = Split(rest);
                    text = Unquote(text);
                    bool enter = text.EndsWith("\\n");
                    if (enter) text = text[..^2];
                    var input = Control<InputView>(Find(target, e => e is InputView), e => e is InputView);
                    if (!input.IsEnabled || input.IsReadOnly) throw new Oops($"{target} is not editable");
                    if (input.MaxLength >= 0 && text.Length > input.MaxLength) text = text[..input.MaxLength];
                    // The whole text is set in one assignment, so the app sees one text change
                    // carrying the final value. A phone's keyboard changes the text one character
                    // at a time, with a change for each.
                    Focus(input, () => input.Text = text);
                    if (enter && input is Entry en) en.SendCompleted();
                    if (enter && input is SearchBar sb) ((ISearchBarController)sb).OnSearchButtonPressed();
                    break;
                }
                case "pick":
                {
                    var (target, item) = Split(rest);
                    item = Unquote(item);
                    var picker = Control<Picker>(Find(target, e => e is Picker), e => e is Picker);
                    var items = picker.Items.ToList();
                    int i = items.FindIndex(x => Eq(x, item));
                    if (i < 0) i = items.FindIndex(x => x?.Contains(item, StringComparison.OrdinalIgnoreCase) == true);
                    if (i < 0) throw new Oops($"no item \"{item}\" in {target} ({string.Join(" | ", items)})");
                    if (!picker.IsEnabled) throw new Oops($"{target} is disabled");
                    Focus(picker, () => picker.SelectedIndex = i);
                    break;
                }
                case "date":
                {
                    var (target, value) = SplitLast(rest);
                    if (!DateTime.TryParseExact(value, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out var date))
                        throw new Oops("date wants yyyy-MM-dd");
                    var picker = Control<DatePicker>(Find(target, e => e is DatePicker), e => e is DatePicker);
                    if (!picker.IsEnabled) throw new Oops($"{target} is disabled");
                    if (date < picker.MinimumDate || date > picker.MaximumDate)
                        throw new Oops($"{value} is outside {picker.MinimumDate:yyyy-MM-dd}..{picker.MaximumDate:yyyy-MM-dd}");
                    Focus(picker, () => picker.Date = date);
                    break;
                }
                case "check":
                {
                    var (target, value) = SplitLast(rest);
                    bool on = value.ToLowerInvariant() switch
                    {
                        "on" or "true" or "yes" => true,
                        "off" or "false" or "no" => false,
                        _ => throw new Oops("check wants on or off"),
                    };
                    Func<Element, bool> toggles = e => e is CheckBox or Switch or RadioButton;
                    var el = Control<VisualElement>(Find(target, toggles), toggles);
                    if (!el.IsEnabled) throw new Oops($"{target} is disabled");
                    switch (el)
                    {
                        case CheckBox cb: cb.IsChecked = on; break;
                        case Switch sw: sw.IsToggled = on; break;
                        case RadioButton rb: rb.IsChecked = on; break;
                    }
                    break;
                }
                case "draw":
                {
                    // A finger's stroke on a drawing surface (one with DrawLine(points)): draw TARGET x,y x,y ...
                    var (target, points) = Split(rest);
                    var surface = Find(target, e => e.GetType().GetMethod("DrawLine") != null).El;
                    var draw = surface.GetType().GetMethod("DrawLine") ?? throw new Oops($"{target} takes no strokes");
                    var stroke = points.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split(','))
                        .Select(p => new PointF(float.Parse(p[0], System.Globalization.CultureInfo.InvariantCulture), float.Parse(p[^1], System.Globalization.CultureInfo.InvariantCulture))).ToList();
                    if (stroke.Count < 2) throw new Oops("draw wants two points or more: x,y x,y");
                    draw.Invoke(surface, new object[] { stroke });
                    break;
                }
                default:
                    throw new Oops("commands: show, type TARGET TEXT, tap TARGET, pick TARGET ITEM, date TARGET yyyy-MM-dd, check TARGET on|off, draw TARGET x,y x,y, back, answer BUTTON, wait [ms], quit");
            }
        }
        catch (Oops e) { Console.WriteLine("! " + e.Message); }
        catch (Exception e) { Console.WriteLine(Describe(e)); }
        Loop.RunUntilIdle();
        PrintStatus(showTitle);
        return false;
    }

    sealed class Oops(string message) : Exception(message);

    static void Report(string problem) { if (problem != null) throw new Oops(problem); }

    static void Show()
    {
        var page = Screen.CurrentPage(Win);
        Console.WriteLine("page: " + Screen.Title(page));
        if (page?.IsBusy == true) Console.WriteLine("  [Busy]");
        foreach (var n in PageNodes(page).Where(n => n.Line != null))
        {
            var indent = new string(' ', 2 * n.Level);
            Console.WriteLine("  " + (n.ItemStart ? indent[..^2] + "- " : indent) + n.Line);
        }
    }

    /// <summary>What the page shows: toolbar, content, and the shell's tabs and flyout.</summary>
    static List<Node> PageNodes(Page page)
    {
        if (page == null) return new List<Node>();
        var content = Screen.Walk(page); // first: it learns the page's x:Names
        var nodes = page.ToolbarItems.Select(t => new Node
        {
            El = t, Text = t.Text,
            Line = $"[ToolbarItem{(string.IsNullOrEmpty(Screen.XName(t)) ? "" : " " + Screen.XName(t))}] \"{t.Text}\"",
        }).ToList();
        nodes.AddRange(content);
        if (Win.Page is Shell shell && Win.Navigation.ModalStack.Count == 0)
        {
            var item = shell.CurrentItem;
            var sections = item == null ? new List<ShellSection>() : ((IShellItemController)item).GetItems().ToList();
            if (sections.Count > 1 && Shell.GetTabBarIsVisible(page))
                AddChoices(nodes, "Tabs", sections.Select(s => ((Element)s, s.Title, s == item.CurrentItem, (Action)(() =>
                {
                    if (((IShellItemController)item).ProposeSection(s, false)) item.CurrentItem = s;
                }))));
            var section = item?.CurrentItem;
            var contents = section == null ? new List<ShellContent>() : ((IShellSectionController)section).GetItems().ToList();
            if (contents.Count > 1)
                AddChoices(nodes, "TopTabs", contents.Select(c => ((Element)c, c.Title, c == section.CurrentItem, (Action)(() => section.CurrentItem = c))));
            var behavior = page.IsSet(Shell.FlyoutBehaviorProperty) ? Shell.GetFlyoutBehavior(page) : shell.FlyoutBehavior;
            // A flyout choice is taken straight from the page's listing, with no step that opens
            // the flyout first as a finger on a phone would need.
            if (behavior != FlyoutBehavior.Disabled)
                AddChoices(nodes, "Flyout", ((IShellController)shell).GenerateFlyoutGrouping().SelectMany(g => g)
                    .Select(e => (e, (e as BaseShellItem)?.Title ?? (e as MenuItem)?.Text, false, (Action)(() => ((IShellController)shell).OnFlyoutItemSelected(e)))));
        }
        return nodes;
    }

    static void AddChoices(List<Node> nodes, string kind, IEnumerable<(Element el, string title, bool current, Action tap)> choices)
    {
        var list = choices.ToList();
        nodes.Add(new Node { El = Win, Line = $"[{kind}] " + string.Join(" | ", list.Select(c => c.current ? "*" + c.title + "*" : c.title)) });
        nodes.AddRange(list.Select(c => new Node { El = c.el, Text = c.title, OnTap = c.tap }));
    }

    /// <summary>The element a TARGET names, on the open popup if there is one, else on the page.</summary>
    static Node Find(string target, Func<Element, bool> prefer = null)
    {
        target = Unquote(target);
        if (string.IsNullOrWhiteSpace(target)) throw new Oops("which one?");
        var dialogs = OpenDialogs();
        if (dialogs.Count > 0 && dialogs[^1].Popup == null)
            throw new Oops($"answer the open {dialogs[^1].Kind.ToLowerInvariant()} first");
        var nodes = dialogs.Count > 0 ? Screen.Walk(dialogs[^1].Popup) : PageNodes(Screen.CurrentPage(Win));
        var tiers = new Func<Node, bool>[]
        {
            n => Screen.XName(n.El) == target,
            n => n.El.AutomationId == target,
            n => Eq(Screen.XName(n.El), target) || Eq(n.El.AutomationId, target),
            n => Eq(n.Text, target),
            n => n.Text?.Contains(target, StringComparison.OrdinalIgnoreCase) == true,
        };
        foreach (var tier in tiers)
        {
            var hits = nodes.Where(tier).ToList();
            if (hits.Count > 0) return hits.FirstOrDefault(n => prefer?.Invoke(n.El) == true) ?? hits[0];
        }
        throw new Oops($"nothing called \"{target}\" on {(dialogs.Count > 0 ? "the popup" : "this page")}");
    }

    /// <summary>The control of a kind that a target means: itself, one inside it, or the only one in a container around it.</summary>
    static T Control<T>(Node node, Func<Element, bool> fits) where T : Element
    {
        if (fits(node.El)) return (T)node.El;
        var inside = Screen.Walk(node.El).Select(n => n.El).FirstOrDefault(fits);
        if (inside != null) return (T)inside;
        for (var p = node.El.Parent; p != null && p is not Page; p = p.Parent)
        {
            var found = Screen.Walk(p).Select(n => n.El).Where(fits).Distinct().ToList();
            if (found.Count == 1) return (T)found[0];
            if (found.Count > 1) break;
        }
        throw new Oops($"\"{node.Text ?? Screen.XName(node.El)}\" is no {typeof(T).Name.Replace("InputView", "text field")}");
    }

    /// <summary>As the user's finger does: focus the control, change it, move on.</summary>
    static void Focus(VisualElement v, Action change)
    {
        ((IView)v).IsFocused = true;
        change();
        ((IView)v).IsFocused = false;
    }

    static readonly MethodInfo SendTapped = typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic);

    /// <summary>A tap on an element: the first thing under the finger that takes taps gets it. Null when done, else why not.</summary>
    static string Tap(Node node)
    {
        if (node.OnTap != null) { node.OnTap(); return null; }
        for (var x = node.El; x != null && x is not Page; x = x.Parent)
        {
            if (x is VisualElement { IsEnabled: false }) return $"\"{node.Text ?? Screen.XName(x)}\" is disabled";
            switch (x)
            {
                // Pressed, Released and Clicked are sent one right after another, with no time
                // between them. A finger on a phone holds the button for a moment between press
                // and release.
                case Button b: b.SendPressed(); b.SendReleased(); b.SendClicked(); return null;
                case ImageButton ib: ib.SendPressed(); ib.SendReleased(); ib.SendClicked(); return null;
                case RadioButton rb: rb.IsChecked = true; return null;
                case CheckBox cb: cb.IsChecked = !cb.IsChecked; return null;
                case Switch sw: sw.IsToggled = !sw.IsToggled; return null;
                case MenuItem mi: if (!mi.IsEnabled) return $"\"{mi.Text}\" is disabled"; ((IMenuItemController)mi).Activate(); return null;
                case InputView or Picker or DatePicker or TimePicker: return "use type, pick or date for that";
            }
            var recognizers = x switch
            {
                View v => v.GestureRecognizers,
                GestureElement g => g.GestureRecognizers,
                _ => null,
            };
            var taps = recognizers?.OfType<TapGestureRecognizer>().ToList();
            if (taps is { Count: > 0 })
            {
                var sender = x as View ?? FindParent<View>(x);
                foreach (var t in taps) SendTapped.Invoke(t, new object[] { sender, null });
                return null;
            }
            if (Screen.ItemOf.TryGetValue(x, out var item)) return Select(item.Item1, item.Item2);
        }
        // A control that draws its own button (a menu button) takes the tap on the part that has it.
        var inner = node.El is IVisualTreeElement tree
            ? tree.GetVisualTreeDescendants().OfType<View>().FirstOrDefault(v => v != node.El && (v is Button || v.GestureRecognizers.OfType<TapGestureRecognizer>().Any()))
            : null;
        if (inner != null) return Tap(new Node { El = inner, Text = node.Text });
        return $"nothing to tap at \"{node.Text ?? Screen.XName(node.El)}\"";
    }

    static T FindParent<T>(Element e) where T : Element
    {
        for (var p = e?.Parent; p != null; p = p.Parent) if (p is T t) return t;
        return null;
    }

    /// <summary>A tap on a list row: the list's own selection path.</summary>
    static string Select(Element list, object item)
    {
        switch (list)
        {
            case SelectableItemsView { SelectionMode: SelectionMode.Single } s: s.SelectedItem = item; return null;
            case SelectableItemsView { SelectionMode: SelectionMode.Multiple } m:
                if (!m.SelectedItems.Remove(item)) m.SelectedItems.Add(item);
                return null;
            case ListView lv:
                int i = lv.ItemsSource.Cast<object>().ToList().IndexOf(item);
                lv.NotifyRowTapped(i, null);
                return null;
        }
        return "that row does not take taps";
    }

    static void Answer(string rest)
    {
        var dialogs = OpenDialogs();
        if (dialogs.Count == 0) throw new Oops("no alert or popup is open");
        var d = dialogs[^1];
        rest = Unquote(rest);
        // A prompt takes "answer OK some text": the button, then what was typed.
        var button = d.Buttons?.Select(b => b.Replace(" TEXT", "")).Where(b => rest.Equals(b, StringComparison.OrdinalIgnoreCase)
            || rest.StartsWith(b + " ", StringComparison.OrdinalIgnoreCase)).OrderByDescending(b => b.Length).FirstOrDefault() ?? rest;
        var text = rest.Length > button.Length ? Unquote(rest[button.Length..].Trim()) : null;
        if (!d.Answer(button, text)) throw new Oops($"no button \"{rest}\" ({string.Join(" | ", d.Buttons ?? new[] { "?" })})");
        if (d.Popup == null) Alerts.Remove(d);
    }

    /// <summary>The hardware back button.</summary>
    static void Back()
    {
        var dialogs = OpenDialogs();
        if (dialogs.Count > 0)
        {
            var d = dialogs[^1];
            d.Dismiss();
            if (d.Popup == null) Alerts.Remove(d);
            return;
        }
        var modal = Win.Navigation.ModalStack;
        if (modal.Count > 0)
        {
            if (!modal[^1].SendBackButtonPressed()) _ = Win.Navigation.PopModalAsync();
            return;
        }
        // On a phone, back at the root would leave the app. Here the host only prints a note, and
        // the app keeps running and can take further commands.
        if (!((IWindow)Win).BackButtonClicked()) Console.WriteLine("[phone] back: nothing to go back to (the app would close)");
    }

    // ---------------------------------------------------------------- text

    /// <summary>First word (or "quoted words") and the rest.</summary>
    static (string first, string rest) Split(string s)
    {
        s = s.Trim();
        if (s.Length > 0 && (s[0] == '"' || s[0] == '\''))
        {
            int end = s.IndexOf(s[0], 1);
            if (end > 0) return (s[1..end], s[(end + 1)..].Trim());
        }
        int sp = s.IndexOf(' ');
        return sp < 0 ? (s, "") : (s[..sp], s[(sp + 1)..].Trim());
    }

    /// <summary>Everything before the last word, and the last word.</summary>
    static (string head, string last) SplitLast(string s)
    {
        s = s.Trim();
        int sp = s.LastIndexOf(' ');
        if (sp < 0) throw new Oops("which one?");
        return (Unquote(s[..sp].Trim()), s[(sp + 1)..]);
    }

    static string Unquote(string s)
    {
        s = s?.Trim() ?? "";
        return s.Length >= 2 && (s[0] == '"' || s[0] == '\'') && s[^1] == s[0] ? s[1..^1] : s;
    }

    static string Describe(Exception e)
    {
        while (e is TargetInvocationException { InnerException: { } inner }) e = inner;
        if (Environment.GetEnvironmentVariable("DEVICEHOST_TRACE") == "1") return "! " + e.ToString().Replace("\n", "\n! ");
        var lines = new List<string> { $"! {e.GetType().Name}: {e.Message}" };
        for (var i = e.InnerException; i != null; i = i.InnerException) lines.Add($"!   from {i.GetType().Name}: {i.Message}");
        var root = e;
        while (root.InnerException != null) root = root.InnerException;
        lines.AddRange((root.StackTrace ?? "").Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).Take(4).Select(l => "!     " + l));
        return string.Join(Environment.NewLine, lines);
    }
}
