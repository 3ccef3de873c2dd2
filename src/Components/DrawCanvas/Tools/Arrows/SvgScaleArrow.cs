/*
 * Draws an SVG image stretched and rotated along a mouse drag. PointerPressed records the press
 * point as both ends of a Line and adds a hidden image, wrapped in a new child canvas, to the
 * drawing canvas. PointerMoved moves the Line's end, snapping it to 45° steps while Shift is held,
 * then calls UpdateArrow to size and turn the image to match. PointerReleased drops both
 * references, so the next press starts a new arrow while earlier images stay on the canvas.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using System;
using System.Linq;
using System.Numerics;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Mitalia.Components.DrawCanvas.Tools.Arrows
{
    public class SvgScaleArrow : IDrawingTool
    {
        private Line _mainLine;
        private Microsoft.UI.Xaml.Controls.Image arrow;

        protected Uri _svgUri;
        /// <summary>
        /// Base image size in pixels; UpdateArrow multiplies both by the same factor, so the aspect
        /// ratio is kept.
        /// </summary>
        protected int _arrowWidth;
        protected int _arrowHeight;

        protected int ARROW_WIDTH { get { return _arrowWidth; } }
        protected int ARROW_HEIGHT { get { return _arrowHeight; } }
        /// <summary>
        /// Virtual so a subclass can supply a different image source than the one passed to the
        /// constructor.
        /// </summary>
        protected virtual Uri svgUri{ get { return _svgUri; } }
        


        public SvgScaleArrow(string SvgUri, int Width, int Height)
        {
            _svgUri = new Uri(SvgUri);
            _arrowWidth = Width;
            _arrowHeight= Height;
        }

        public override void PointerPressed(PointerRoutedEventArgs e, DrawCanvas drawCanvas)
        {
            Canvas canvas = drawCanvas.GetCanvas();
            var point = e.GetCurrentPoint(canvas).Position;

           
            // Both ends start at the press point, so the length is zero until the first move.
            _mainLine = new Line()
            {
                X1 = point.X,
                Y1 = point.Y,
                X2 = point.X,
                Y2 = point.Y,              
                Stroke = new SolidColorBrush(this.Color),
                StrokeThickness = 3
            };

            arrow = new Microsoft.UI.Xaml.Controls.Image();
            arrow.Source = new SvgImageSource(svgUri);
            arrow.Width = ARROW_WIDTH;
            arrow.Height = ARROW_HEIGHT;
            // Anchors the image by its top centre, the same point UpdateArrow later rotates
            // around.
            Canvas.SetLeft(arrow, point.X - ARROW_WIDTH / 2);
            Canvas.SetTop(arrow, point.Y);

            Canvas parent = new Canvas();
            parent.Children.Add(arrow);

            // Stays hidden until a move gives the line a length, because a zero-length line would
            // scale the image to zero size.
            arrow.Visibility = Visibility.Collapsed;

            canvas.Children.Add(parent);
        }

        public override void PointerMoved(PointerRoutedEventArgs e, DrawCanvas drawCanvas)
        {
            Canvas canvas = drawCanvas.GetCanvas();
            // A move with no press before it is ignored.
            if (_mainLine == null) { return; }
            var currentPoint = e.GetCurrentPoint(canvas).Position;
            if (e.KeyModifiers.HasFlag(Windows.System.VirtualKeyModifiers.Shift))
            {
                var startX = _mainLine.X1;
                var startY = _mainLine.Y1;
                
                // Calculate the difference between points
                var dx = currentPoint.X - startX;
                var dy = currentPoint.Y - startY;
                
                // Get absolute differences
                var absDx = Math.Abs(dx);
                var absDy = Math.Abs(dy);
                
                // Check if the angle is close to 0° or 90°
                // tan(22.5°) = 0.41421356237309503
                if (absDy <= absDx * 0.41421356237309503) // Close to 0° (horizontal)
                {
                    currentPoint.Y = startY;
                }
                else if (absDx <= absDy * 0.41421356237309503) // Close to 90° (vertical)
                {
                    currentPoint.X = startX;
                }
                else // Close to 45° or 135°
                {
                    // With dx = 100 and dy = 80, the radius is 80, so the end moves to (+80, +80),
                    // an exact 45° diagonal.
                    var radius = Math.Min(absDx, absDy);
                    var signX = Math.Sign(dx);
                    var signY = Math.Sign(dy);
                    currentPoint.X = startX + (signX * radius);
                    currentPoint.Y = startY + (signY * radius);
                }
            }

            _mainLine.X2 = currentPoint.X;
            _mainLine.Y2 = currentPoint.Y;

            UpdateArrow();
        }

        public override void PointerReleased(PointerRoutedEventArgs e, DrawCanvas drawCanvas)
        {
            // Only the references are cleared; the image stays on the canvas as the finished
            // arrow.
            arrow = null;
            _mainLine = null;
        }

        private void UpdateArrow()
        {
            arrow.Visibility = Visibility.Visible;
            // Points from the end back to the start, which sets the direction used for the
            // rotation angle.
            var Vector = new Vector2((float)(_mainLine.X1 - _mainLine.X2), (float)(_mainLine.Y1 - _mainLine.Y2));
            // The scale makes the image height equal to the line length: a 352-pixel line gives
            // 352 / 176 = 2, so the hand image becomes 134 by 352.
            var distance = Vector.Length() / ARROW_HEIGHT;

            arrow.Width = ARROW_WIDTH * distance;
            arrow.Height = ARROW_HEIGHT * distance;

            double angle = Math.Atan2(Vector.Y, Vector.X) * 180 / Math.PI;

            Canvas.SetLeft(arrow, _mainLine.X2 - arrow.Width / 2);
            Canvas.SetTop(arrow, _mainLine.Y2);
            var rotation = new RotateTransform()
            {
                Angle = angle - 90,
                CenterX = arrow.Width / 2,
                CenterY = 0
            };
            arrow.RenderTransform = rotation;
        }





    }
}
