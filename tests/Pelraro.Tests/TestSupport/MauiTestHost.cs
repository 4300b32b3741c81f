using System.Globalization;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Animations;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;
using Pelraro.Common.Mobile.Controls;

namespace Pelraro.Tests.TestSupport;

/// <summary>
/// The few things a phone platform gives MAUI controls that plain net10.0 does not: a dispatcher,
/// an animation manager (MaterialEntry animates its label on focus) and DeviceInfo.Platform.
/// </summary>
public static class MauiTestHost
{
    static readonly SyncDispatcher Dispatcher = new();
    static readonly IMauiContext Context;

    static MauiTestHost()
    {
        // The public hook MAUI offers for a dispatcher outside a platform.
        DispatcherProvider.SetCurrent(Dispatcher);
        Context = new MauiContext(new ServiceCollection()
            .AddSingleton<IDispatcher>(Dispatcher)
            .AddSingleton<IAnimationManager>(new StillAnimationManager())
            .BuildServiceProvider());
    }

    /// <summary>A MaterialEntry with a handler whose context holds the dispatcher and animation manager.</summary>
    public static MaterialEntry NewEntry(int? maxLength = null, string text = null)
    {
        var handler = new ContextOnlyHandler();
        handler.SetMauiContext(Context);
        var entry = new MaterialEntry { Handler = handler };
        if (maxLength.HasValue) entry.MaxLength = maxLength.Value;
        if (text != null) entry.Text = text;
        return entry;
    }

    /// <summary>Types each character at the end of the current text, one TextChanged per key.</summary>
    public static void Type(MaterialEntry entry, string keys)
    {
        foreach (var key in keys) entry.Text = (entry.Text ?? "") + key;
    }

    /// <summary>Focus and unfocus arrive as the platform reports them: on the inner entry's IView.IsFocused.</summary>
    public static void Focus(MaterialEntry entry) => ((IView)Inner(entry)).IsFocused = true;
    public static void Unfocus(MaterialEntry entry) => ((IView)Inner(entry)).IsFocused = false;

    static BorderlessEntry Inner(MaterialEntry entry) =>
        ((Layout)entry.Content).Children.OfType<BorderlessEntry>().Single();

    /// <summary>
    /// DeviceInfo has no public setter; its internal SetCurrent is the hook MAUI's own tests use.
    /// Dispose restores the previous implementation.
    /// </summary>
    public static IDisposable UsePlatform(DevicePlatform platform)
    {
        var setCurrent = typeof(DeviceInfo).GetMethod("SetCurrent", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
            ?? throw new MissingMethodException(nameof(DeviceInfo), "SetCurrent");
        var previous = DeviceInfo.Current;
        setCurrent.Invoke(null, [new TestDeviceInfo(platform)]);
        return new Restore(() => setCurrent.Invoke(null, [previous]));
    }

    public static IDisposable UseCulture(string name)
    {
        var (culture, ui) = (CultureInfo.CurrentCulture, CultureInfo.CurrentUICulture);
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = new CultureInfo(name);
        return new Restore(() => (CultureInfo.CurrentCulture, CultureInfo.CurrentUICulture) = (culture, ui));
    }

    sealed class Restore(Action undo) : IDisposable
    {
        public void Dispose() => undo();
    }

    sealed class SyncDispatcher : IDispatcher, IDispatcherProvider
    {
        public bool IsDispatchRequired => false;
        public bool Dispatch(Action action) { action(); return true; }
        public bool DispatchDelayed(TimeSpan delay, Action action) { action(); return true; }
        public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
        public IDispatcher GetForCurrentThread() => this;
    }

    /// <summary>Accepts animations and never runs them: the tests look at text, not at the floating label.</summary>
    sealed class StillAnimationManager : IAnimationManager
    {
        public double SpeedModifier { get; set; } = 1;
        public bool AutoStartTicker { get; set; }
        public ITicker Ticker { get; } = new Ticker();
        public void Add(Microsoft.Maui.Animations.Animation animation) { }
        public void Remove(Microsoft.Maui.Animations.Animation animation) { }
    }

    sealed class ContextOnlyHandler() : ViewHandler<IView, object>(new PropertyMapper<IView, IViewHandler>())
    {
        protected override object CreatePlatformView() => new();
    }

    sealed record TestDeviceInfo(DevicePlatform Platform) : IDeviceInfo
    {
        public string Model => "test";
        public string Manufacturer => "test";
        public string Name => "test";
        public string VersionString => "1.0";
        public Version Version => new(1, 0);
        public DeviceIdiom Idiom => DeviceIdiom.Phone;
        public DeviceType DeviceType => DeviceType.Virtual;
    }
}

/// <summary>Tests that change DeviceInfo (process-wide) run one at a time.</summary>
[CollectionDefinition(Name, DisableParallelization = true)]
public class MauiCollection
{
    public const string Name = "MAUI";
}
