// Stand-in for the CommunityToolkit.Maui package: DrawingView.
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Views;

/// <summary>
/// A surface the user draws strokes on (a signature box). It keeps the strokes in
/// <see cref="Lines"/> and can give them back as a PNG image.
/// There is no touch screen here: a finished stroke is handed in through
/// <see cref="OnDrawingLineCompleted"/>, which does what lifting the finger does on a phone.
/// </summary>
public class DrawingView : View
{
    public static readonly BindableProperty LinesProperty = BindableProperty.Create(
        nameof(Lines), typeof(ObservableCollection<IDrawingLine>), typeof(DrawingView),
        defaultBindingMode: BindingMode.TwoWay,
        defaultValueCreator: _ => new ObservableCollection<IDrawingLine>());

    public static readonly BindableProperty LineColorProperty = BindableProperty.Create(
        nameof(LineColor), typeof(Color), typeof(DrawingView), Colors.Black);

    public static readonly BindableProperty LineWidthProperty = BindableProperty.Create(
        nameof(LineWidth), typeof(float), typeof(DrawingView), 5f);

    public static readonly BindableProperty IsMultiLineModeEnabledProperty = BindableProperty.Create(
        nameof(IsMultiLineModeEnabled), typeof(bool), typeof(DrawingView), false);

    public static readonly BindableProperty DrawingLineCompletedCommandProperty = BindableProperty.Create(
        nameof(DrawingLineCompletedCommand), typeof(ICommand), typeof(DrawingView));

    /// <summary>The strokes drawn so far (or set by the caller, to show them again).</summary>
    public ObservableCollection<IDrawingLine> Lines
    {
        get => (ObservableCollection<IDrawingLine>)GetValue(LinesProperty);
        set => SetValue(LinesProperty, value);
    }

    /// <summary>Colour given to new strokes.</summary>
    public Color LineColor
    {
        get => (Color)GetValue(LineColorProperty);
        set => SetValue(LineColorProperty, value);
    }

    /// <summary>Width given to new strokes.</summary>
    public float LineWidth
    {
        get => (float)GetValue(LineWidthProperty);
        set => SetValue(LineWidthProperty, value);
    }

    /// <summary>When false (the default), a new stroke replaces the previous ones.</summary>
    public bool IsMultiLineModeEnabled
    {
        get => (bool)GetValue(IsMultiLineModeEnabledProperty);
        set => SetValue(IsMultiLineModeEnabledProperty, value);
    }

    /// <summary>Run with the finished stroke (an <see cref="IDrawingLine"/>) each time one is completed.</summary>
    public ICommand DrawingLineCompletedCommand
    {
        get => (ICommand)GetValue(DrawingLineCompletedCommandProperty);
        set => SetValue(DrawingLineCompletedCommandProperty, value);
    }

    /// <summary>
    /// A stroke has been finished: keeps it in <see cref="Lines"/> (alone unless multi-line mode
    /// is on) and runs <see cref="DrawingLineCompletedCommand"/> with it.
    /// </summary>
    public void OnDrawingLineCompleted(IDrawingLine lastDrawingLine)
    {
        ArgumentNullException.ThrowIfNull(lastDrawingLine);

        var lines = Lines;
        if (lines is null)
        {
            lines = new ObservableCollection<IDrawingLine>();
            Lines = lines;
        }

        if (!IsMultiLineModeEnabled)
        {
            foreach (var line in lines.ToArray())
            {
                if (!ReferenceEquals(line, lastDrawingLine))
                    lines.Remove(line);
            }
        }

        if (!lines.Contains(lastDrawingLine))
            lines.Add(lastDrawingLine);

        var command = DrawingLineCompletedCommand;
        if (command?.CanExecute(lastDrawingLine) ?? false)
            command.Execute(lastDrawingLine);
    }

    /// <summary>
    /// A finished stroke through <paramref name="points"/>, in this view's colour and width;
    /// the same as <see cref="OnDrawingLineCompleted"/> with a new <see cref="DrawingLine"/>.
    /// </summary>
    public IDrawingLine DrawLine(IEnumerable<PointF> points)
    {
        var line = new DrawingLine
        {
            Points = new ObservableCollection<PointF>(points),
            LineColor = LineColor,
            LineWidth = LineWidth,
        };
        OnDrawingLineCompleted(line);
        return line;
    }

    /// <summary>The strokes in <see cref="Lines"/> as a PNG of about the given size, on this view's background colour.</summary>
    public Task<Stream> GetImageStream(double desiredWidth, double desiredHeight, CancellationToken token = default)
        => GetImageStream(Lines ?? Enumerable.Empty<IDrawingLine>(), new Size(desiredWidth, desiredHeight),
            new SolidPaint(BackgroundColor ?? Colors.Transparent), token);

    /// <summary>
    /// <paramref name="lines"/> drawn as a PNG of <paramref name="imageSize"/>, scaled to fit with
    /// their proportions kept, over <paramref name="background"/> (a solid colour; anything else
    /// gives a transparent background).
    /// </summary>
    public static Task<Stream> GetImageStream(IEnumerable<IDrawingLine> lines, Size imageSize, Paint background, CancellationToken token = default)
    {
        ArgumentNullException.ThrowIfNull(lines);
        token.ThrowIfCancellationRequested();
        var backgroundColor = (background as SolidPaint)?.Color ?? Colors.Transparent;
        Stream stream = LineRasterizer.ToPng(lines.ToList(), imageSize, backgroundColor);
        return Task.FromResult(stream);
    }
}
