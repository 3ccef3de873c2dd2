using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Controls;

namespace Mitalia.Components.ScreenRecorder;

/// <summary>
/// A Grid whose pointer cursor can be changed from outside. UIElement.ProtectedCursor is only
/// reachable from a subclass, so this class hands it on.
/// </summary>
public partial class CursorGrid : Grid
{
    /// <summary>
    /// Shows the given system cursor while the pointer is over the grid.
    /// </summary>
    public void SetCursor(InputSystemCursorShape shape)
    {
        ProtectedCursor = InputSystemCursor.Create(shape);
    }

    /// <summary>
    /// Drops the grid's own cursor, so the one of the element below shows again.
    /// </summary>
    public void ResetCursor()
    {
        ProtectedCursor = null;
    }
}
