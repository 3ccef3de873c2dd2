/*
 * Combines two drawing tools into one, sending each mouse pointer event on the canvas to the first
 * tool when the left button drives it and to the second when the right button does. Color and
 * brush size changes go to both tools so the pair stays in step, while the color read back comes
 * from the left tool.
 */
using System;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Input;
using Windows.UI;

namespace Mitalia.Components.DrawCanvas.Tools
{
    internal class LeftRightTool : IDrawingTool
    {
        IDrawingTool Left;
        IDrawingTool Right;
        /// <summary>
        /// Reading returns the left tool's color only; setting writes the same value to both, so
        /// after a set the two agree.
        /// </summary>
        public override Color Color
        {
            get { return Left.Color; }
            set
            {
                Left.Color = value;
                Right.Color = value;
            }
        }
        public LeftRightTool(IDrawingTool Left, IDrawingTool Right)
        {
            this.Left = Left;
            this.Right = Right;
        }

        /// <summary>
        /// Pressed, moved and released share one routing path, so a drag keeps going to the tool
        /// whose button is held.
        /// </summary>
        public override void PointerPressed(PointerRoutedEventArgs e, DrawCanvas drawCanvas)
        {
            HandlePointerEvent(e, drawCanvas, (tool, evt, canvas) => tool.PointerPressed(evt, canvas));
        }

        public override void PointerMoved(PointerRoutedEventArgs e, DrawCanvas drawCanvas)
        {
            HandlePointerEvent(e, drawCanvas, (tool, evt, canvas) => tool.PointerMoved(evt, canvas));
        }

        public override void PointerReleased(PointerRoutedEventArgs e, DrawCanvas drawCanvas)
        {
            HandlePointerEvent(e, drawCanvas, (tool, evt, canvas) => tool.PointerReleased(evt, canvas));
        }

        /// <summary>
        /// Passes the new size to whichever of the two tools is present.
        /// </summary>
        public override void OnBrushSizeChanged(int newBrushSize)
        {
            Left?.OnBrushSizeChanged(newBrushSize);
            Right?.OnBrushSizeChanged(newBrushSize);
        }

        private void HandlePointerEvent(PointerRoutedEventArgs e, DrawCanvas drawCanvas, Action<IDrawingTool, PointerRoutedEventArgs, DrawCanvas> action)
        {
            // Pen and touch input fall through with no tool called, so only mouse events reach
            // either tool.
            if (e.Pointer.PointerDeviceType == PointerDeviceType.Mouse)
            {
                PointerPoint point = e.GetCurrentPoint(drawCanvas);
                // At a release no button is held any more, so the button just released counts.
                bool IsLeftMouseButton = point.Properties.IsLeftButtonPressed || point.Properties.PointerUpdateKind == PointerUpdateKind.LeftButtonReleased;
                bool IsRightMouseButton = point.Properties.IsRightButtonPressed || point.Properties.PointerUpdateKind == PointerUpdateKind.RightButtonReleased;

                // Routing uses the buttons held (or just released) at this event, and when both
                // count the left tool takes it and the right tool gets nothing.
                if (IsLeftMouseButton)
                {
                    action(Left, e, drawCanvas);
                }
                else if (IsRightMouseButton)
                {
                    action(Right, e, drawCanvas);
                }
            }
        }
    }
}
