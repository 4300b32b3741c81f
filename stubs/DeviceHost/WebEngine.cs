// The phone stand-in (not part of the app): the phone's web engine. A WebView here has no platform
// view, so a script the app runs in it (EvaluateJavaScriptAsync) is run by Jint, after the page's
// own <script>s, in a window as tall as the page: the phone's screen shows a web page whole (`show`
// prints all its text), so the page is always scrolled to its end. There is no other DOM.
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Jint;

namespace DeviceHost;

static class WebEngine
{
    static readonly ConditionalWeakTable<WebView, object> Attached = new();

    /// <summary>Answers the WebView's script requests from now on (once per WebView).</summary>
    public static void Attach(WebView view)
    {
        if (Attached.TryGetValue(view, out _)) return;
        Attached.Add(view, null);
        ((IWebViewController)view).EvaluateJavaScriptRequested += script => Task.FromResult(Evaluate(view, script));
    }

    /// <summary>The script's value as JSON, as a phone's web view gives it; "null" when it fails.</summary>
    static string Evaluate(WebView view, string script)
    {
        try
        {
            var engine = new Engine();
            engine.Execute("var window = this, innerHeight = 800, scrollY = 0, pageYOffset = 0;"
                + "var document = { body: { scrollHeight: 800, clientHeight: 800, scrollTop: 0 }, documentElement: { scrollHeight: 800, clientHeight: 800, scrollTop: 0 } };");
            var html = (view.Source as HtmlWebViewSource)?.Html ?? "";
            foreach (Match m in Regex.Matches(html, @"<script[^>]*>(.*?)</script>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
                engine.Execute(m.Groups[1].Value);
            engine.SetValue("__result", engine.Evaluate(script));
            var json = engine.Evaluate("JSON.stringify(__result)");
            return json.IsString() ? json.AsString() : "null";
        }
        catch (Exception)
        {
            return "null";
        }
    }
}
