using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Mitalia.Components.DrawCanvas.Tools;

namespace Mitalia.Components.DrawCanvas;

/// <summary>
/// The drawing surface over a selection. It hands the pointer events of each stroke to the
/// current tool, which draws into the inner canvas, and tells when a stroke is committed.
/// </summary>
public partial class DrawCanvas : Grid
{
    private readonly Canvas _canvas;
    private bool _pressed;
    private bool _moved;

    /// <summary>
    /// Raised on release after a press that was dragged, i.e. once the stroke left something
    /// on the canvas; a plain click commits nothing.
    /// </summary>
    public event EventHandler? StrokeCommitted;

    /// <summary>
    /// The tool that receives the pointer events; none means the canvas ignores input.
    /// </summary>
    public IDrawingTool? Tool { get; set; }

    /// <summary>
    /// How many strokes were committed.
    /// </summary>
    public int ElementCount { get; private set; }

    public DrawCanvas()
    {
        // A transparent background makes the whole area hit-testable.
        Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent);
        _canvas = new Canvas();
        Children.Add(_canvas);
        // Strokes may reach past the edges; they are cut at the selection.
        SizeChanged += (_, e) => Clip = new RectangleGeometry
        {
            Rect = new Windows.Foundation.Rect(0, 0, e.NewSize.Width, e.NewSize.Height)
        };

        PointerPressed += OnPointerPressed;
        PointerMoved += OnPointerMoved;
        PointerReleased += OnPointerReleased;
        PointerCaptureLost += OnPointerReleased;
    }

    /// <summary>
    /// The canvas the tools add their shapes to.
    /// </summary>
    public Canvas GetCanvas()
    {
        return _canvas;
    }

    /// <summary>
    /// Removes every stroke.
    /// </summary>
    public void Clear()
    {
        _canvas.Children.Clear();
        ElementCount = 0;
    }

    private void OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        if (Tool == null || _pressed || !e.GetCurrentPoint(this).Properties.IsLeftButtonPressed)
            return;
        _pressed = true;
        _moved = false;
        CapturePointer(e.Pointer);
        Tool.PointerPressed(e, this);
        e.Handled = true;
    }

    private void OnPointerMoved(object sender, PointerRoutedEventArgs e)
    {
        if (Tool == null || !_pressed)
            return;
        _moved = true;
        Tool.PointerMoved(e, this);
        e.Handled = true;
    }

    private void OnPointerReleased(object sender, PointerRoutedEventArgs e)
    {
        // A release and the capture loss that follows it end the stroke only once.
        if (Tool == null || !_pressed)
            return;
        _pressed = false;
        Tool.PointerReleased(e, this);
        ReleasePointerCapture(e.Pointer);
        e.Handled = true;
        if (_moved)
        {
            ElementCount++;
            StrokeCommitted?.Invoke(this, EventArgs.Empty);
        }
    }
}
