// The phone stand-in (not part of the app): the phone's screen. Walks what a page shows (visible
// elements in order, list items rendered through their item templates) into lines for `show`, and
// finds the element a command names (x:Name, AutomationId or visible text).
using System.Collections;
using System.Reflection;
using Microsoft.Maui.Controls.Internals;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace DeviceHost;

/// <summary>One visible element: Line is what `show` prints for it (null: nothing), Text what a target can match.</summary>
sealed class Node
{
    public Element El;
    public string Line, Text;
    public int Level;          // list nesting
    public bool ItemStart;     // first printed line of a list item
    public Action OnTap;       // shell tabs and flyout entries: what the platform does on a tap
}

static class Screen
{
    /// <summary>Views made from item templates, per list, per item: kept so repeated walks see the same views.</summary>
    static readonly ConditionalWeakTable<Element, Dictionary<object, View>> ItemViews = new();
    /// <summary>Item view root -> (list, item).</summary>
    public static readonly ConditionalWeakTable<Element, Tuple<Element, object>> ItemOf = new();

    public static List<Node> Walk(Element root)
    {
        var nodes = new List<Node>();
        Walk(root, 0, nodes);
        return nodes;
    }

    static void Add(List<Node> nodes, Element el, int level, string line, string text = null) =>
        nodes.Add(new Node { El = el, Line = OneLine(line), Text = OneLine(text ?? line), Level = level });

    /// <summary>One element, one line: line breaks inside a text become spaces.</summary>
    public static string OneLine(string s) => s == null ? null : Regex.Replace(s, @"\s*\r?\n\s*", " ");

    static void Walk(Element e, int level, List<Node> nodes)
    {
        if (e is VisualElement { IsVisible: false }) return;
        LearnNames(e);
        if (e is WebView web) WebEngine.Attach(web);
        var (line, text) = Describe(e);
        Add(nodes, e, level, line, text);
        switch (e)
        {
            case Label label:
                foreach (var span in label.FormattedText?.Spans ?? Enumerable.Empty<Span>())
                    Add(nodes, span, level, null, span.Text);
                return;
            case ItemsView list: WalkItems(list, level, nodes); return;
            case ListView lv: WalkListView(lv, level, nodes); return;
            case InputView or Button or ImageButton or Picker or DatePicker or TimePicker or CheckBox or Switch
                or Slider or Stepper or WebView or Image or RadioButton:
                return;
        }
        foreach (var child in ((IVisualTreeElement)e).GetVisualChildren().OfType<Element>().ToList())
            Walk(child, level, nodes);
    }

    // ---- lists ----

    static void WalkItems(ItemsView list, int level, List<Node> nodes)
    {
        var items = list.ItemsSource?.Cast<object>().ToList() ?? new List<object>();
        if (list is StructuredItemsView { Header: { } header } s1) WalkLoose(list, header, s1.HeaderTemplate, level, nodes);
        bool grouped = list is GroupableItemsView { IsGrouped: true };
        if (items.Count == 0 && list.EmptyView != null) WalkLoose(list, list.EmptyView, list.EmptyViewTemplate, level, nodes);
        foreach (var item in items)
        {
            if (grouped)
            {
                var g = (GroupableItemsView)list;
                if (g.GroupHeaderTemplate != null) WalkItem(list, g.GroupHeaderTemplate, item, level, nodes, select: false);
                foreach (var inner in (item as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>())
                    WalkItem(list, list.ItemTemplate, inner, level + 1, nodes);
                if (g.GroupFooterTemplate != null) WalkItem(list, g.GroupFooterTemplate, item, level, nodes, select: false);
            }
            else WalkItem(list, list.ItemTemplate, item, level + 1, nodes);
        }
        if (list is StructuredItemsView { Footer: { } footer } s2) WalkLoose(list, footer, s2.FooterTemplate, level, nodes);
    }

    /// <summary>A header, footer or empty view: a string, a view, or an object shown through a template.</summary>
    static void WalkLoose(Element list, object content, DataTemplate template, int level, List<Node> nodes)
    {
        if (template != null) { WalkItem(list, template, content, level, nodes, select: false); return; }
        if (content is View v) { if (v.Parent == null) v.Parent = list; Walk(v, level, nodes); }
        else Add(nodes, list, level, content.ToString());
    }

    static void WalkItem(Element list, DataTemplate template, object item, int level, List<Node> nodes, bool select = true)
    {
        var view = ItemView(list, template, item);
        int first = nodes.Count;
        if (view == null) Add(nodes, list, level, item?.ToString());
        else Walk(view, level, nodes);
        if (select && view != null) ItemOf.AddOrUpdate(view, Tuple.Create(list, item));
        var start = nodes.Skip(first).FirstOrDefault(n => n.Line != null);
        if (start != null && level > 0) start.ItemStart = true;
    }

    /// <summary>What the platform does for a list row: the template's content, its BindingContext the item.</summary>
    static View ItemView(Element list, DataTemplate template, object item)
    {
        var cache = ItemViews.GetOrCreateValue(list);
        object key = item ?? list;
        if (cache.TryGetValue(key, out var cached)) return cached;
        if (template == null) return null;
        if (template is DataTemplateSelector selector) template = selector.SelectTemplate(item, list);
        var content = template?.CreateContent();
        View view = content as View ?? (content as ViewCell)?.View;
        if (content is TextCell cell)
        {
            cell.BindingContext = item;
            view = new Label { Text = string.IsNullOrEmpty(cell.Detail) ? cell.Text : cell.Text + " - " + cell.Detail };
        }
        if (view == null) return null;
        // As the platform binds a row: the item first, then the row joins the list (so bindings
        // in the row never see the list's own BindingContext).
        view.BindingContext = item;
        if (content is Cell c && view != content) { c.BindingContext = item; c.Parent = list; }
        else view.Parent = list;
        cache[key] = view;
        return view;
    }

    static void WalkListView(ListView lv, int level, List<Node> nodes)
    {
        if (lv.Header is { } header) WalkLoose(lv, header, lv.HeaderTemplate, level, nodes);
        foreach (var item in lv.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>())
        {
            if (lv.IsGroupingEnabled)
            {
                if (lv.GroupHeaderTemplate != null) WalkItem(lv, lv.GroupHeaderTemplate, item, level, nodes, select: false);
                foreach (var inner in (item as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>())
                    WalkItem(lv, lv.ItemTemplate, inner, level + 1, nodes);
            }
            else WalkItem(lv, lv.ItemTemplate, item, level + 1, nodes);
        }
        if (lv.Footer is { } footer) WalkLoose(lv, footer, lv.FooterTemplate, level, nodes);
    }

    // ---- lines ----

    public static string LabelText(Label l) =>
        l.FormattedText is { Spans.Count: > 0 } f ? string.Concat(f.Spans.Select(s => s.Text))
        : l.TextType == TextType.Html && l.Text != null ? System.Net.WebUtility.HtmlDecode(Regex.Replace(l.Text, "<[^>]*>", " ")).Trim()
        : l.Text;

    static string Quote(string s) => "\"" + (s ?? "") + "\"";
    static string OnOff(bool b) => b ? "on" : "off";
    static string Off(VisualElement v) => v.IsEnabled ? "" : " (disabled)";

    static (string line, string text) Describe(Element e)
    {
        string name = NameOf(e);
        string Tag(string kind) => "[" + kind + (name.Length > 0 ? " " + name : "") + "]";
        switch (e)
        {
            case Label l:
                var t = LabelText(l);
                return (string.IsNullOrWhiteSpace(t) ? null : t, t);
            case Button b: return ($"{Tag("Button")} {Quote(b.Text)}{Off(b)}", b.Text);
            case ImageButton ib:
                var desc = SemanticProperties.GetDescription(ib) ?? (ib.Source as FileImageSource)?.File;
                return ($"{Tag("ImageButton")} {Quote(desc)}{Off(ib)}", desc);
            case Entry en:
                var ph = Placeholder(en, en.Placeholder);
                return ($"{Tag("Entry")} {ph} = {Quote(en.IsPassword ? new string('*', en.Text?.Length ?? 0) : en.Text)}{Off(en)}".Replace("]  =", "] ="), ph);
            case Editor ed:
                var eph = Placeholder(ed, ed.Placeholder);
                return ($"{Tag("Editor")} {eph} = {Quote(ed.Text)}{Off(ed)}".Replace("]  =", "] ="), eph);
            case SearchBar sb: return ($"{Tag("SearchBar")} {sb.Placeholder} = {Quote(sb.Text)}", sb.Placeholder);
            case Picker p:
                var title = Placeholder(p, p.Title);
                var sel = p.SelectedIndex >= 0 && p.SelectedIndex < p.Items.Count ? Quote(p.Items[p.SelectedIndex]) : "(none)";
                return ($"{Tag("Picker")} {title} = {sel}  ({string.Join(" | ", p.Items)}){Off(p)}".Replace("]  =", "] ="), title);
            case DatePicker d: return ($"{Tag("DatePicker")} {Placeholder(d, null)} = {d.Date?.ToString("yyyy-MM-dd") ?? "(none)"}{Off(d)}".Replace("]  =", "] ="), null);
            case TimePicker tp: return ($"{Tag("TimePicker")} {tp.Time?.ToString(@"hh\:mm") ?? "(none)"}{Off(tp)}", null);
            case CheckBox cb: return ($"{Tag("CheckBox")} {OnOff(cb.IsChecked)}{Off(cb)}", null);
            case Switch sw: return ($"{Tag("Switch")} {OnOff(sw.IsToggled)}{Off(sw)}", null);
            case RadioButton rb:
                var content = rb.Content as string ?? (rb.Content as Element is { } ce ? string.Join(" ", Walk(ce).Where(n => n.Line != null).Select(n => n.Line)) : rb.Content?.ToString());
                return ($"{Tag("RadioButton")} {OnOff(rb.IsChecked)} {Quote(content)}{Off(rb)}", content);
            case Slider s: return ($"{Tag("Slider")} {s.Value}", null);
            case Stepper st: return ($"{Tag("Stepper")} {st.Value}", null);
            case ProgressBar pb: return ($"{Tag("ProgressBar")} {pb.Progress:P0}", null);
            case ActivityIndicator { IsRunning: true }: return ($"{Tag("ActivityIndicator")} running", null);
            case WebView w:
                var src = w.Source switch
                {
                    UrlWebViewSource u => u.Url,
                    HtmlWebViewSource h => Regex.Replace(Regex.Replace(Regex.Replace(h.Html ?? "", @"<(script|style)\b.*?</\1>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase), "<[^>]*>", " "), @"\s+", " ").Trim(),
                    _ => ""
                };
                return ($"{Tag("WebView")} {(src.Length > 300 ? src[..300] + "..." : src)}", null);
            case ItemsView or ListView:
                var count = ((e as ItemsView)?.ItemsSource ?? (e as ListView)?.ItemsSource)?.Cast<object>().Count() ?? 0;
                return ($"{Tag(e.GetType().Name)} {count} item{(count == 1 ? "" : "s")}", null);
        }
        return (null, null);
    }

    // ---- names ----

    static readonly FieldInfo ScopeValues = typeof(NameScope).GetField("_values", BindingFlags.Instance | BindingFlags.NonPublic);
    /// <summary>Element -> (x:Name, depth of the XAML root that named it): the outermost XAML's name wins.</summary>
    static readonly ConditionalWeakTable<Element, Tuple<string, int>> Names = new();

    /// <summary>A XAML root (page, custom control, template) carries the x:Names given inside it.</summary>
    static void LearnNames(Element root)
    {
        if (NameScope.GetNameScope(root) is not NameScope scope || ScopeValues?.GetValue(scope) is not Dictionary<object, string> values) return;
        int depth = 0;
        for (var p = root.Parent; p != null; p = p.Parent) depth++;
        foreach (var (obj, name) in values)
            if (obj is Element el && (!Names.TryGetValue(el, out var known) || depth < known.Item2))
                Names.AddOrUpdate(el, Tuple.Create(name, depth));
    }

    /// <summary>The element's x:Name as the outermost XAML that names it gives it.</summary>
    public static string XName(Element e) => Names.TryGetValue(e, out var n) ? n.Item1 : e.StyleId;

    /// <summary>
    /// The x:Name a page knows an element by. A control inside a custom control (say an Entry inside a
    /// MaterialEntry ContentView) shows the custom control's x:Name when it is that control's only input.
    /// </summary>
    public static string NameOf(Element e)
    {
        var composite = CompositeOf(e);
        if (composite != null && !string.IsNullOrEmpty(XName(composite)) && IsInput(e)
            && CountInputs(composite) == 1)
            return XName(composite);
        return XName(e) ?? e.AutomationId ?? "";
    }

    static int CountInputs(Element e) => e is VisualElement { IsVisible: false } ? 0
        : IsInput(e) ? 1 : ((IVisualTreeElement)e).GetVisualChildren().OfType<Element>().Sum(CountInputs);

    static bool IsInput(Element e) => e is InputView or Picker or DatePicker or TimePicker or CheckBox or Switch or RadioButton or Slider or Stepper;

    /// <summary>The nearest custom ContentView (not one of MAUI's own types, not a page) around an element.</summary>
    static TemplatedView CompositeOf(Element e)
    {
        for (var p = e.Parent; p != null && p is not Page; p = p.Parent)
        {
            if (ItemOf.TryGetValue(p, out _)) return null;
            if (p is TemplatedView tv && tv.GetType().Assembly != typeof(View).Assembly) return tv;
        }
        return null;
    }

    /// <summary>A placeholder or title a custom control carries for its inner control.</summary>
    static string Placeholder(Element e, string own)
    {
        if (!string.IsNullOrEmpty(own)) return own;
        var composite = CompositeOf(e);
        foreach (var prop in new[] { "Placeholder", "Title", "Label" })
            if (composite?.GetType().GetProperty(prop)?.GetValue(composite) is string { Length: > 0 } s) return s;
        return "";
    }

    public static bool IsInside(Element e, Element ancestor)
    {
        for (var p = e; p != null; p = p.Parent) if (p == ancestor) return true;
        return false;
    }

    // ---- the page being shown ----

    public static Page CurrentPage(Window window)
    {
        var modal = window.Navigation.ModalStack;
        return Unwrap(modal.Count > 0 ? modal[^1] : window.Page);
    }

    static Page Unwrap(Page p) => p switch
    {
        Shell s => s.CurrentPage is { } cp && cp != s ? Unwrap(cp) : s,
        NavigationPage n => n.CurrentPage is { } c && c != n ? Unwrap(c) : n,
        FlyoutPage f => Unwrap(f.Detail),
        TabbedPage t => t.CurrentPage is { } tc && tc != t ? Unwrap(tc) : t,
        _ => p,
    };

    public static string Title(Page page)
    {
        if (!string.IsNullOrEmpty(page?.Title)) return page.Title;
        var content = Shell.Current?.CurrentItem?.CurrentItem?.CurrentItem;
        if (content != null && ((IShellContentController)content).Page == page && !string.IsNullOrEmpty(content.Title)) return content.Title;
        return page == null ? "(no page)" : $"({page.GetType().Name})";
    }
}
