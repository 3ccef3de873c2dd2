/*
 * Turns a string into vector outlines that XAML can draw. Create lays the text out on one
 * unwrapped line with Win2D, converts the glyphs to a CanvasGeometry, and replays that geometry's
 * path into a PathReceiver. The receiver turns each Win2D callback into the matching XAML figure
 * or segment, building one PathGeometry as it goes. Callbacks must come in begin, segments, end
 * order, since segments go only to the figure that is currently open.
 */
using System;
using System.Numerics;
using System.Runtime.InteropServices;
using Microsoft.Graphics.Canvas;
using Microsoft.Graphics.Canvas.Geometry;
using Microsoft.Graphics.Canvas.Text;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Windows.UI.Text;

namespace Mitalia.Helpers;

public static class TextGeometry
{
    /// <summary>
    /// Returns the glyph outlines in layout coordinates, with the top of the line at y = 0, or null
    /// when there is nothing to draw or Win2D fails.
    /// </summary>
    public static PathGeometry? Create(
        string text,
        string fontFamily,
        FontWeight weight,
        double fontSize,
        double layoutWidth,
        TextAlignment alignment)
    {
        // Empty text or a zero or negative size yields null before any Win2D object is created.
        if (string.IsNullOrEmpty(text) || fontSize <= 0)
        {
            return null;
        }

        try
        {
            // The shared device is not disposed here, unlike the format, layout and geometry.
            var device = CanvasDevice.GetSharedDevice();
            using var format = new CanvasTextFormat
            {
                FontFamily = fontFamily,
                FontSize = (float)fontSize,
                FontWeight = weight,
                WordWrapping = CanvasWordWrapping.NoWrap,
                HorizontalAlignment = alignment switch
                {
                    TextAlignment.Center => CanvasHorizontalAlignment.Center,
                    TextAlignment.Right => CanvasHorizontalAlignment.Right,
                    _ => CanvasHorizontalAlignment.Left,
                },
                VerticalAlignment = CanvasVerticalAlignment.Top,
            };

            // Wrapping is off, so the width only positions the line for centre or right alignment.
            // A width of 0 or less is raised to 1, so such a line is aligned within a 1-unit box.
            var width = (float)Math.Max(1d, layoutWidth);
            using var layout = new CanvasTextLayout(device, text, format, width, 1f);
            using var canvasGeometry = CanvasGeometry.CreateText(layout);
            var receiver = new PathReceiver();
            // Replays every figure and segment of the glyph geometry through the receiver's
            // callbacks, filling receiver.Geometry.
            canvasGeometry.SendPathTo(receiver);
            return receiver.Geometry;
        }
        catch (Exception)
        {
            return null;
        }
    }

    private sealed class PathReceiver : ICanvasPathReceiver
    {
        public PathGeometry Geometry { get; } = new();

        /// <summary>
        /// The figure opened by the last BeginFigure, or null between EndFigure and the next
        /// BeginFigure.
        /// </summary>
        private PathFigure? _figure;

        public void BeginFigure(Vector2 startPoint, CanvasFigureFill figureFill)
        {
            _figure = new PathFigure
            {
                StartPoint = new Point(startPoint.X, startPoint.Y),
                IsFilled = figureFill != CanvasFigureFill.DoesNotAffectFills,
                IsClosed = false,
            };
            // The figure is added at once, so later segments reach the geometry through the shared
            // reference.
            Geometry.Figures.Add(_figure);
        }

        public void AddArc(
            Vector2 endPoint,
            float radiusX,
            float radiusY,
            float rotationAngle,
            CanvasSweepDirection sweepDirection,
            CanvasArcSize arcSize)
        {
            // Segments that arrive with no open figure are dropped. Win2D gives the rotation in
            // radians while ArcSegment wants degrees, so pi/2 becomes 90.
            _figure?.Segments.Add(new ArcSegment
            {
                Point = new Point(endPoint.X, endPoint.Y),
                Size = new Size(radiusX, radiusY),
                RotationAngle = rotationAngle * 180d / Math.PI,
                SweepDirection = sweepDirection == CanvasSweepDirection.Clockwise ? SweepDirection.Clockwise : SweepDirection.Counterclockwise,
                IsLargeArc = arcSize == CanvasArcSize.Large,
            });
        }

        public void AddCubicBezier(Vector2 controlPoint1, Vector2 controlPoint2, Vector2 endPoint)
        {
            _figure?.Segments.Add(new BezierSegment
            {
                Point1 = new Point(controlPoint1.X, controlPoint1.Y),
                Point2 = new Point(controlPoint2.X, controlPoint2.Y),
                Point3 = new Point(endPoint.X, endPoint.Y),
            });
        }

        public void AddLine(Vector2 endPoint)
        {
            _figure?.Segments.Add(new LineSegment
            {
                Point = new Point(endPoint.X, endPoint.Y),
            });
        }

        public void AddQuadraticBezier(Vector2 controlPoint, Vector2 endPoint)
        {
            _figure?.Segments.Add(new QuadraticBezierSegment
            {
                Point1 = new Point(controlPoint.X, controlPoint.Y),
                Point2 = new Point(endPoint.X, endPoint.Y),
            });
        }

        public void SetFilledRegionDetermination(CanvasFilledRegionDetermination filledRegionDetermination)
        {
            // Win2D's winding rule maps to Nonzero, and any other value maps to EvenOdd.
            Geometry.FillRule = filledRegionDetermination == CanvasFilledRegionDetermination.Winding
                ? FillRule.Nonzero
                : FillRule.EvenOdd;
        }

        public void SetSegmentOptions(CanvasFigureSegmentOptions figureSegmentOptions)
        {
        }

        public void EndFigure(CanvasFigureLoop figureLoop)
        {
            // The figure starts open and is only marked closed when Win2D reports a closed loop.
            if (_figure is not null)
            {
                _figure.IsClosed = figureLoop == CanvasFigureLoop.Closed;
            }

            _figure = null;
        }
    }
}
