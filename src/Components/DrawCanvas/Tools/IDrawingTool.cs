using Microsoft.UI.Xaml.Input;
using Windows.UI;

namespace Mitalia.Components.DrawCanvas.Tools;

/// <summary>
/// A drawing tool that DrawCanvas feeds with the pointer events of one stroke: a press, the
/// moves, and the release. Tools draw into DrawCanvas.GetCanvas().
/// </summary>
public abstract class IDrawingTool
{
    /// <summary>
    /// The colour new strokes are drawn in.
    /// </summary>
    public virtual Color Color { get; set; } = Microsoft.UI.Colors.Red;

    /// <summary>
    /// The brush size last announced through OnBrushSizeChanged.
    /// </summary>
    protected int BrushSize { get; private set; } = 5;

    public abstract void PointerPressed(PointerRoutedEventArgs e, DrawCanvas drawCanvas);

    public abstract void PointerMoved(PointerRoutedEventArgs e, DrawCanvas drawCanvas);

    public abstract void PointerReleased(PointerRoutedEventArgs e, DrawCanvas drawCanvas);

    /// <summary>
    /// Called when the toolbar's brush size changes; tools that size their strokes override it.
    /// </summary>
    public virtual void OnBrushSizeChanged(int newBrushSize)
    {
        BrushSize = newBrushSize;
    }
}
