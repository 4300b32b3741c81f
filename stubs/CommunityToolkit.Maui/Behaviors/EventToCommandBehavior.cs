// Stand-in for the CommunityToolkit.Maui package: EventToCommandBehavior.
using System.Reflection;
using System.Windows.Input;

namespace CommunityToolkit.Maui.Behaviors;

/// <summary>
/// Runs <see cref="Command"/> each time the event named <see cref="EventName"/> fires on the
/// element it is attached to (a page, an entry, a picker, a radio button...).
/// The command gets <see cref="CommandParameter"/> when set, otherwise the event args passed
/// through <see cref="EventArgsConverter"/> when one is set, otherwise null; it runs only when
/// CanExecute says yes.
/// When no BindingContext was given to the behavior, it follows the element's BindingContext.
/// </summary>
public class EventToCommandBehavior : Behavior<VisualElement>
{
    public static readonly BindableProperty EventNameProperty = BindableProperty.Create(
        nameof(EventName), typeof(string), typeof(EventToCommandBehavior),
        propertyChanged: (bindable, _, _) => ((EventToCommandBehavior)bindable).Resubscribe());

    public static readonly BindableProperty CommandProperty = BindableProperty.Create(
        nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(
        nameof(CommandParameter), typeof(object), typeof(EventToCommandBehavior));

    public static readonly BindableProperty EventArgsConverterProperty = BindableProperty.Create(
        nameof(EventArgsConverter), typeof(IValueConverter), typeof(EventToCommandBehavior));

    static readonly MethodInfo HandlerMethod =
        typeof(EventToCommandBehavior).GetMethod(nameof(OnEventRaised), BindingFlags.Instance | BindingFlags.NonPublic)!;

    VisualElement associatedObject;
    EventInfo subscribedEvent;
    Delegate handler;
    bool followsElementBindingContext;

    public string EventName
    {
        get => (string)GetValue(EventNameProperty);
        set => SetValue(EventNameProperty, value);
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    public IValueConverter EventArgsConverter
    {
        get => (IValueConverter)GetValue(EventArgsConverterProperty);
        set => SetValue(EventArgsConverterProperty, value);
    }

    protected override void OnAttachedTo(VisualElement bindable)
    {
        base.OnAttachedTo(bindable);
        associatedObject = bindable;

        // XAML callers set BindingContext themselves; code callers often do not, and then the
        // command binding must resolve against the element's own view model.
        if (!IsSet(BindingContextProperty))
        {
            followsElementBindingContext = true;
            SetBinding(BindingContextProperty, new Binding(nameof(BindingContext), source: bindable));
        }

        Resubscribe();
    }

    protected override void OnDetachingFrom(VisualElement bindable)
    {
        Unsubscribe();
        if (followsElementBindingContext)
        {
            RemoveBinding(BindingContextProperty);
            followsElementBindingContext = false;
        }

        associatedObject = null;
        base.OnDetachingFrom(bindable);
    }

    void Resubscribe()
    {
        Unsubscribe();
        if (associatedObject is null || string.IsNullOrWhiteSpace(EventName))
            return;

        var eventInfo = associatedObject.GetType().GetRuntimeEvent(EventName)
            ?? throw new ArgumentException(
                $"{nameof(EventToCommandBehavior)}: no event named '{EventName}' on {associatedObject.GetType().FullName}.");

        // OnEventRaised takes (object, object), which binds to any event whose args are a
        // reference type (EventHandler, EventHandler<T>, custom delegates of that shape).
        handler = HandlerMethod.CreateDelegate(eventInfo.EventHandlerType!, this);
        eventInfo.AddEventHandler(associatedObject, handler);
        subscribedEvent = eventInfo;
    }

    void Unsubscribe()
    {
        if (subscribedEvent is not null && associatedObject is not null && handler is not null)
            subscribedEvent.RemoveEventHandler(associatedObject, handler);

        subscribedEvent = null;
        handler = null;
    }

    void OnEventRaised(object sender, object eventArgs)
    {
        var command = Command;
        if (command is null)
            return;

        var parameter = CommandParameter
            ?? EventArgsConverter?.Convert(eventArgs, typeof(object), null, System.Globalization.CultureInfo.CurrentUICulture);

        if (command.CanExecute(parameter))
            command.Execute(parameter);
    }
}
