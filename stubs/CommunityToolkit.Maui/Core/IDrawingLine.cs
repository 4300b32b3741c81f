// Stand-in for the CommunityToolkit.Maui package: one stroke of a DrawingView.
using System.Collections.ObjectModel;

namespace CommunityToolkit.Maui.Core;

public interface IDrawingLine
{
    /// <summary>The stroke's points, in the drawing view's coordinates, in drawing order.</summary>
    ObservableCollection<PointF> Points { get; set; }

    Color LineColor { get; set; }

    float LineWidth { get; set; }
}
