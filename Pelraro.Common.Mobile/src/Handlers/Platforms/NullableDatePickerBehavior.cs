/*
 * Lets an Android date picker show no date. While NullableDate is null, the picker's format is the
 * quoted empty literal "''", which formats any date as an empty string. Once attached, a click on
 * the native EditText or focus on it opens a DatePickerDialog. Its Done button stores the chosen
 * date in both Date and NullableDate, and its Clear button sets NullableDate to null and blanks
 * the text. A parent MaterialDatePicker's DateCleared event blanks the field the same way, and
 * detaching unhooks these handlers and disposes the dialog.
 */
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui.Platform;
using Pelraro.Common.Mobile.Controls;
using EditText = Android.Widget.EditText;
using DatePickerDialog = Android.App.DatePickerDialog;

namespace Pelraro.Common.Mobile.Handlers.Platforms;

public class NullableDatePickerBehavior : PlatformBehavior<DatePicker, EditText>
{
    public static readonly BindableProperty NullableDateProperty =
        BindableProperty.Create(nameof(NullableDate), typeof(DateTime?), typeof(NullableDatePickerBehavior),
            defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty ParentMaterialControlProperty = BindableProperty.Create(nameof(ParentMaterialControl),
        typeof(MaterialDatePicker), typeof(NullableDatePickerBehavior), defaultBindingMode: BindingMode.OneWay,
        propertyChanged: OnParentControlChanged);

    private DatePicker _element;

    /// <summary>
    /// Holds the format in effect at attach and is restored whenever a date is set; it is null if
    /// the picker had no format then.
    /// </summary>
    public string _originalFormat;
    /// <summary>
    /// Holds the latest dialog built by ShowDatePicker; it is set to null once a date is chosen or
    /// on detach.
    /// </summary>
    private DatePickerDialog _dialog;
    private EditText _control;

    public DateTime? NullableDate
    {
        get => (DateTime?)GetValue(NullableDateProperty);
        set => SetValue(NullableDateProperty, value);
    }
    
    /// <summary>
    /// A null Format becomes "d" first. With a date present, the format captured at attach is
    /// restored; without one, the blank format hides the text.
    /// </summary>
    private void UpdateDate()
    {
        if (_element.Format == null)
            _element.Format = "d";

        if (NullableDate.HasValue)
        {
            if (_originalFormat != null) _element.Format = _originalFormat;
        }
        else
        {
            _element.Format = "''";
        }
    }

    public void CleanDate()
    {
        NullableDate = null;
        UpdateDate();
    }

    public void AssignValue()
    {
        NullableDate = _element.Date;
        UpdateDate();
    }

    protected override void OnAttachedTo(DatePicker bindable, EditText platformView)
    {
        base.OnAttachedTo(bindable, platformView);

        _element = bindable;
        _control = platformView;

        _control.Click += OnPickerClick;
        _control.Text = _element.Date.ToString(bindable.Format);
        // With no key listener the field takes no typing, so dates come only from the dialog.
        _control.KeyListener = null;
        _control.FocusChange += OnPickerFocusChange;
        _control.Enabled = _element.IsEnabled;

        _control.SetBackgroundColor(Android.Graphics.Color.Transparent);
        _control.Background = null;

        // Captured before UpdateDate can replace Format with the blank form.
        _originalFormat = _element.Format;
        UpdateDate();
    }

    protected override void OnDetachedFrom(DatePicker bindable, EditText platformView)
    {
        if (platformView != null)
        {
            platformView.Click -= OnPickerClick;
            platformView.FocusChange -= OnPickerFocusChange;

            // Cleanup dialog
            if (_dialog != null)
            {
                _dialog.Hide();
                _dialog.Dispose();
                _dialog = null;
            }
        }

        _element = null;
        _control = null;
        
        base.OnDetachedFrom(bindable, platformView);
    }

    public MaterialDatePicker ParentMaterialControl
    {
        get => (MaterialDatePicker)GetValue(ParentMaterialControlProperty);
        set => SetValue(ParentMaterialControlProperty, value);
    }

    private static void OnParentControlChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // Moves the DateCleared subscription from the old parent to the new one, so only the
        // current parent can clear this field.
        var behavior = (NullableDatePickerBehavior)bindable;
        if (oldValue is MaterialDatePicker oldVal)
        {
            oldVal.DateCleared -= behavior.OnDateCleared;
        }

        if (newValue is MaterialDatePicker newVal)
        {
            newVal.DateCleared += behavior.OnDateCleared;
        }
    }

    private void OnDateCleared(object sender, EventArgs e)
    {
        // After detach both references are null, so an event that arrives late does nothing.
        if (_element is null || _control is null)
            return; 
        _element.Format = "''";
        _control.Text = string.Empty;
    }

    private void OnPickerFocusChange(object sender, Android.Views.View.FocusChangeEventArgs e)
    {
        if (e.HasFocus)
        {
            ShowDatePicker();
        }
    }

    private void OnPickerClick(object sender, EventArgs e)
    {
        ShowDatePicker();
    }

    private void SetDate(DateTime date)
    {
        _control.Text = date.ToString(_element.Format);
        _element.Date = date;
    }

    private void ShowDatePicker()
    {
        // Android months are zero-based, so May (5) is passed as 4.
        CreateDatePickerDialog(_element.Date.Year, _element.Date.Month - 1, _element.Date.Day);
        _dialog.Show();
    }

    private void CreateDatePickerDialog(int year, int month, int day)
    {
        var view = _element;
        _dialog = new DatePickerDialog(_control.Context, (o, e) =>
        {
            view.Date = e.Date;
            ((IElementController)view).SetValueFromRenderer(DatePicker.IsFocusedProperty, false);
            _control.ClearFocus();
            _dialog = null;
        }, year, month, day);
        _dialog.SetButton("Done", (sender,e) =>
        {
            // SetDate writes the text in whatever format is current; the original format is then
            // restored, and AssignValue copies Date into NullableDate.
            SetDate(_dialog.DatePicker.DateTime);
            _element.Format = _originalFormat;
            AssignValue();
        });
        _dialog.SetButton2("Clear", (sender, e) =>
        {
            CleanDate();
            _control.Text = string.Empty;
        });
        // Android's MaxDate is counted in milliseconds since the Unix epoch; using 23:59:59 local
        // time on MaximumDate keeps that whole last day selectable.
        _dialog.DatePicker.MaxDate = (long)(new DateTime(_element.MaximumDate.Year,
            _element.MaximumDate.Month, _element.MaximumDate.Day, 23, 59, 59, DateTimeKind.Local).ToUniversalTime() -
                                  DateTime.UnixEpoch).TotalMilliseconds;
    }
}
