/*
 * Shows two tab buttons whose texts and commands are bound in, and bolds the tab that
 * IsTabOneSelected names: tab one when true, tab two when false.
 */
using System.Windows.Input;

namespace Pelraro.Jalmenia.Mobile.Controls;

/// <summary>
/// Two tabs side by side; each runs its command, and the selected one is shown selected.
/// </summary>
public partial class TabControl : ContentView
{
    public static readonly BindableProperty TabOneTextProperty = BindableProperty.Create(nameof(TabOneText), typeof(string), typeof(TabControl));
    public static readonly BindableProperty TabTwoTextProperty = BindableProperty.Create(nameof(TabTwoText), typeof(string), typeof(TabControl));
    public static readonly BindableProperty TabOneCommandProperty = BindableProperty.Create(nameof(TabOneCommand), typeof(ICommand), typeof(TabControl));
    public static readonly BindableProperty TabTwoCommandProperty = BindableProperty.Create(nameof(TabTwoCommand), typeof(ICommand), typeof(TabControl));
    /// <summary>
    /// Defaults to true, so tab one starts selected; every property here binds one-way by default.
    /// </summary>
    public static readonly BindableProperty IsTabOneSelectedProperty = BindableProperty.Create(nameof(IsTabOneSelected), typeof(bool), typeof(TabControl), true,
        propertyChanged: (bindable, oldValue, newValue) => ((TabControl)bindable).ShowSelection());

    public string TabOneText { get => (string)GetValue(TabOneTextProperty); set => SetValue(TabOneTextProperty, value); }
    public string TabTwoText { get => (string)GetValue(TabTwoTextProperty); set => SetValue(TabTwoTextProperty, value); }
    public ICommand TabOneCommand { get => (ICommand)GetValue(TabOneCommandProperty); set => SetValue(TabOneCommandProperty, value); }
    public ICommand TabTwoCommand { get => (ICommand)GetValue(TabTwoCommandProperty); set => SetValue(TabTwoCommandProperty, value); }
    public bool IsTabOneSelected { get => (bool)GetValue(IsTabOneSelectedProperty); set => SetValue(IsTabOneSelectedProperty, value); }

    public TabControl()
    {
        InitializeComponent();
        // The change callback does not run for the default true, so this call bolds tab one at
        // start.
        ShowSelection();
    }

    private void ShowSelection()
    {
        // Exactly one of the two tabs is bold at any time, read from the property, so the bold tab
        // follows whatever binding last set it.
        TabOneButton.FontAttributes = IsTabOneSelected ? FontAttributes.Bold : FontAttributes.None;
        TabTwoButton.FontAttributes = IsTabOneSelected ? FontAttributes.None : FontAttributes.Bold;
    }
}
