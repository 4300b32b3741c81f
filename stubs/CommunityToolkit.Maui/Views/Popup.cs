// Stand-in for the CommunityToolkit.Maui package: Popup.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Views;

/// <summary>
/// A card of content shown over the current page until it is closed, optionally with a result.
/// There is no platform window here: showing a popup (<see cref="PopupExtensions.ShowPopupAsync"/>)
/// puts it in <see cref="OpenPopups"/>, where whoever plays the phone (DeviceHost, tests) reads
/// its <see cref="Content"/> and answers it with <see cref="Close"/>.
/// </summary>
[ContentProperty(nameof(Content))]
public class Popup : Element
{
    public static readonly BindableProperty ContentProperty = BindableProperty.Create(
        nameof(Content), typeof(View), typeof(Popup),
        propertyChanged: (bindable, oldValue, newValue) => ((Popup)bindable).OnContentChanged((View)oldValue, (View)newValue));

    public static readonly BindableProperty ColorProperty = BindableProperty.Create(
        nameof(Color), typeof(Color), typeof(Popup), Colors.LightGray);

    public static readonly BindableProperty CanBeDismissedByTappingOutsideOfPopupProperty = BindableProperty.Create(
        nameof(CanBeDismissedByTappingOutsideOfPopup), typeof(bool), typeof(Popup), true);

    static readonly object OpenPopupsLock = new();
    static readonly List<Popup> openPopups = new();

    TaskCompletionSource<object> resultSource;
    bool parentSetByShow;

    /// <summary>The popups shown and not yet closed, oldest first (the last one is on top).</summary>
    public static IReadOnlyList<Popup> OpenPopups
    {
        get
        {
            lock (OpenPopupsLock)
                return openPopups.ToArray();
        }
    }

    /// <summary>The view the popup shows.</summary>
    public View Content
    {
        get => (View)GetValue(ContentProperty);
        set => SetValue(ContentProperty, value);
    }

    /// <summary>The popup's background colour.</summary>
    public Color Color
    {
        get => (Color)GetValue(ColorProperty);
        set => SetValue(ColorProperty, value);
    }

    /// <summary>Whether a tap outside the card closes it (with a null result). True by default.</summary>
    public bool CanBeDismissedByTappingOutsideOfPopup
    {
        get => (bool)GetValue(CanBeDismissedByTappingOutsideOfPopupProperty);
        set => SetValue(CanBeDismissedByTappingOutsideOfPopupProperty, value);
    }

    /// <summary>True from the moment the popup is shown until it is closed.</summary>
    public bool IsOpen => resultSource is not null;

    /// <summary>Raised once the popup is shown.</summary>
    public event EventHandler Opened;

    /// <summary>Raised once the popup is closed, with its result.</summary>
    public event EventHandler<PopupClosedEventArgs> Closed;

    /// <summary>Closes the popup; the <see cref="PopupExtensions.ShowPopupAsync"/> that showed it returns <paramref name="result"/>.</summary>
    public void Close(object result = null) => Finish(result, wasDismissedByTappingOutsideOfPopup: false);

    /// <summary>Closes the popup, as <see cref="Close"/>; completes once it is closed.</summary>
    public Task CloseAsync(object result = null, CancellationToken token = default)
    {
        token.ThrowIfCancellationRequested();
        Close(result);
        return Task.CompletedTask;
    }

    /// <summary>
    /// What a tap outside the card does: closes the popup with a null result when
    /// <see cref="CanBeDismissedByTappingOutsideOfPopup"/> allows it. Returns whether it closed.
    /// </summary>
    public bool DismissByTappingOutside()
    {
        if (!IsOpen || !CanBeDismissedByTappingOutsideOfPopup)
            return false;

        Finish(null, wasDismissedByTappingOutsideOfPopup: true);
        return true;
    }

    internal Task<object> Show(Element parent, CancellationToken token)
    {
        if (IsOpen)
            throw new InvalidOperationException("This popup is already open.");

        // Parenting the popup to the page gives its content the page's (and the app's)
        // resources, as a popup window attached to that page would have.
        if (Parent is null && parent is not null)
        {
            Parent = parent;
            parentSetByShow = true;
        }

        var source = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
        resultSource = source;
        lock (OpenPopupsLock)
            openPopups.Add(this);

        if (token.CanBeCanceled)
        {
            token.Register(() =>
            {
                if (ReferenceEquals(resultSource, source))
                {
                    Finish(null, false);
                }

                source.TrySetCanceled(token);
            });
        }

        Opened?.Invoke(this, EventArgs.Empty);
        return source.Task;
    }

    void Finish(object result, bool wasDismissedByTappingOutsideOfPopup)
    {
        var source = resultSource;
        if (source is null)
            return; // not open: closing twice does nothing

        resultSource = null;
        lock (OpenPopupsLock)
            openPopups.Remove(this);

        if (parentSetByShow)
        {
            Parent = null;
            parentSetByShow = false;
        }

        Closed?.Invoke(this, new PopupClosedEventArgs(result, wasDismissedByTappingOutsideOfPopup));
        source.TrySetResult(result);
    }

    void OnContentChanged(View oldContent, View newContent)
    {
        if (oldContent is not null)
            RemoveLogicalChild(oldContent);

        if (newContent is not null)
        {
            // As a logical child the content gets the popup's BindingContext and resources.
            AddLogicalChild(newContent);
            SetInheritedBindingContext(newContent, BindingContext);
        }
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        if (Content is not null)
            SetInheritedBindingContext(Content, BindingContext);
    }
}
