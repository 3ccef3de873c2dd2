using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Mitalia.Components.DrawCanvas.Objects;
using Mitalia.Components.UI.Reflection;
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.System;
using Windows.UI;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Shapes;
using Brush = Microsoft.UI.Xaml.Media.Brush;
using Colors = Microsoft.UI.Colors;

namespace Mitalia.Components.DrawCanvas.Tools
{
	// Selection visuals: a dashed outline that follows the object's rotation, corner handles
	// for resizing, and a rotate knob on a stem. The host supplies the overlay (drawn above
	// the objects) and callbacks that apply the transform live.
	public sealed class ObjectHandles
	{
		private const double HandleSize = 10d;
		private const double StemLength = 28d;
		private readonly Canvas _overlay;
		private readonly Canvas _canvas;
		private readonly List<Rectangle> _handles = new();
		private readonly bool _resizable;
		private readonly bool _knobOnTop;
		private readonly Func<(Point Center, Size Size, double Angle)> _getState;
		private readonly Action<Point, Size> _onResize;
		private readonly Action<double> _onRotate;
		private readonly Rectangle _outline;
		private readonly Line _stem;
		private readonly Ellipse _knob;
		private int _dragIndex = -1;
		private Point _anchor;
		private double _aspectRatio = 1;
		private double _startAngle;
		private double _grabAngle;
		private bool _hovered;

		/// <summary>True while the pointer is over a handle.</summary>
		public bool Hovered
		{
			get => _hovered;
			private set => _hovered = value;
		}

		public bool Dragging => _dragIndex >= 0;

		public event EventHandler? HoverChanged;

		/// <param name="overlay">Canvas above the live objects; receives the visuals.</param>
		/// <param name="canvas">Canvas whose coordinates pointer positions are measured in.</param>
		/// <param name="resizable">False leaves out the corner handles.</param>
		/// <param name="knobOnTop">Puts the rotate knob above the object rather than below.</param>
		public ObjectHandles(Canvas overlay, Canvas canvas, bool resizable, bool knobOnTop,
			Func<(Point Center, Size Size, double Angle)> getState,
			Action<Point, Size> onResize, Action<double> onRotate)
		{
			_overlay = overlay;
			_canvas = canvas;
			_resizable = resizable;
			_knobOnTop = knobOnTop;
			_getState = getState;
			_onResize = onResize;
			_onRotate = onRotate;

			var accent = Color.FromArgb(255, 0, 120, 212);

			_outline = new Rectangle
			{
				Stroke = new SolidColorBrush(Color.FromArgb(160, 0, 120, 212)),
				StrokeThickness = 1,
				StrokeDashArray = new DoubleCollection { 3, 3 },
				IsHitTestVisible = false,
				RenderTransformOrigin = new Point(0.5, 0.5),
			};

			_stem = new Line
			{
				Stroke = new SolidColorBrush(accent),
				StrokeThickness = 1,
				IsHitTestVisible = false
			};

			_knob = new Ellipse
			{
				Width = 14,
				Height = 14,
				Fill = new SolidColorBrush(Colors.White),
				Stroke = new SolidColorBrush(accent),
				StrokeThickness = 2
			};
			ToolTipService.SetToolTip(_knob, LanguageManager.GetLocalizedResource("ToolTip.Canvas.RotateHandle"));
			CursorHelper.SetCursor(_knob, InputSystemCursor.Create(InputSystemCursorShape.Hand));
			// The knob is hooked as index 4 before corners, which take 0 to 3.
			Hook(_knob, 4);

			if (resizable)
			{
				for (var d = 0; d < 4; d++)
				{
					var handle = new Rectangle
					{
						Width = HandleSize,
						Height = HandleSize,
						Fill = new SolidColorBrush(Colors.White),
						Stroke = new SolidColorBrush(accent),
						StrokeThickness = 1.5,
						RadiusX = 2,
						RadiusY = 2
					};
					// Even indices are TL and BR, which share the diagonal cursor; odd are TR and
					// BL.
					CursorHelper.SetCursor(handle, InputSystemCursor.Create(d % 2 == 0
						? InputSystemCursorShape.SizeNorthwestSoutheast
						: InputSystemCursorShape.SizeNortheastSouthwest));
					Hook(handle, d);
					_handles.Add(handle);
				}
			}

			// Visuals start collapsed and are only added to the overlay afterwards; a null overlay
			// leaves them unattached.
			SetVisible(false);

			overlay?.Children.Add(_outline);
			overlay?.Children.Add(_stem);
			overlay?.Children.Add(_knob);
			foreach (var handle in _handles)
			{
				overlay?.Children.Add(handle);
			}
		}

		// Pointer down starts a drag, move resizes/rotates, up/loss ends it.
		private void Hook(Shape shape, int index)
		{
			shape.PointerEntered += (_, _) =>
			{
				Hovered = true;
				HoverChanged?.Invoke(this, EventArgs.Empty);
			};
			shape.PointerExited += (_, _) =>
			{
				Hovered = false;
				HoverChanged?.Invoke(this, EventArgs.Empty);
			};
			shape.PointerPressed += (_, e) => OnPressed(index, e, shape);
			shape.PointerMoved += (_, e) => OnMoved(e);
			shape.PointerReleased += (_, e) => OnReleased(e, shape);
			shape.PointerCaptureLost += (_, e) =>
			{
				// Lost capture ends the drag without a release event, so the drag index is reset
				// here too.
				_dragIndex = -1;
				HoverChanged?.Invoke(this, EventArgs.Empty);
			};
		}

		public void SetVisible(bool visible)
		{
			var visibility = visible ? Visibility.Visible : Visibility.Collapsed;
			_outline.Visibility = visibility;
			_stem.Visibility = visibility;
			_knob.Visibility = visibility;
			foreach (var handle in _handles)
			{
				handle.Visibility = visibility;
			}

			if (visible)
			{
				Update();
			}
		}

		public void Remove()
		{
			_overlay?.Children.Remove(_outline);
			_overlay?.Children.Remove(_stem);
			_overlay?.Children.Remove(_knob);
			foreach (var handle in _handles)
			{
				_overlay?.Children.Remove(handle);
			}
		}

		// Local offset → canvas point for a box centred on center with this angle (degrees).
		private static Point RotatePoint(Point center, double angle, double dx, double dy)
		{
			// Standard 2D rotation of the offset about the centre, with positive angles turning
			// clockwise in screen coordinates where Y points down.
			var rad = angle * Math.PI / 180d;
			return new Point(
				center.X + dx * Math.Cos(rad) - dy * Math.Sin(rad),
				center.Y + dx * Math.Sin(rad) + dy * Math.Cos(rad));
		}

		public void Update()
		{
			// The knob is always present, so its visibility stands for the whole set; hidden
			// handles skip the state query.
			if (_knob.Visibility != Visibility.Visible)
			{
				return;
			}

			var (center, size, angle) = _getState();
			var halfW = size.Width / 2;
			var halfH = size.Height / 2;

			_outline.Width = size.Width;
			_outline.Height = size.Height;
			// The outline is placed unrotated around the centre and turned about its own middle
			// through the 0.5,0.5 render origin, which matches the corner handles placed with
			// RotatePoint.
			_outline.RenderTransform = new RotateTransform { Angle = angle };
			Canvas.SetLeft(_outline, center.X - halfW);
			Canvas.SetTop(_outline, center.Y - halfH);

			// Stem + knob stick out of the top edge when knobOnTop, otherwise the bottom edge.
			var topSign = _knobOnTop ? -1d : 1d;
			var stemStart = RotatePoint(center, angle, 0, topSign * halfH);
			var stemEnd = RotatePoint(center, angle, 0, topSign * (halfH + StemLength));
			_stem.X1 = stemStart.X;
			_stem.Y1 = stemStart.Y;
			_stem.X2 = stemEnd.X;
			_stem.Y2 = stemEnd.Y;
			// The knob's top-left is offset by half its size so its centre lands on the stem's
			// end.
			Canvas.SetLeft(_knob, stemEnd.X - _knob.Width / 2);
			Canvas.SetTop(_knob, stemEnd.Y - _knob.Height / 2);

			for (var d = 0; d < _handles.Count; d++)
			{
				var (sx, sy) = Dirs(d);
				var corner = RotatePoint(center, angle, sx * halfW, sy * halfH);
				// Handles are centred on their corners the same way.
				Canvas.SetLeft(_handles[d], corner.X - HandleSize / 2);
				Canvas.SetTop(_handles[d], corner.Y - HandleSize / 2);
			}
		}

		// Unit offsets for the four corners: TL, TR, BR, BL.
		private static (int X, int Y) Dirs(int index) => index switch
		{
			0 => (-1, -1),
			1 => (1, -1),
			2 => (1, 1),
			_ => (-1, 1),
		};

		private void OnPressed(int index, PointerRoutedEventArgs e, UIElement element)
		{
			var (center, size, angle) = _getState();
			var pos = e.GetCurrentPoint(_canvas).Position;
			_dragIndex = index;

			// Index 4 is the rotate knob; 0 to 3 are corners in Dirs order.
			if (index == 4)
			{
				// Grab angle measured from the object's center to the pointer.
				_startAngle = angle;
				_grabAngle = Math.Atan2(pos.Y - center.Y, pos.X - center.X) * 180d / Math.PI;
			}
			else
			{
				// Resize: record the anchor (the opposite corner, which stays fixed).
				var (sx, sy) = Dirs(index);
				// The anchor is the corner diagonally opposite the dragged one, recorded in canvas
				// space once at press; it stays fixed while the drag lasts even as the state
				// changes.
				_anchor = RotatePoint(center, angle, -sx * size.Width / 2, -sy * size.Height / 2);
				// Remember the aspect ratio for Shift-constrained resizing.
				_aspectRatio = size.Height > 0 ? size.Width / size.Height : 1;
			}

			// Capture keeps move and release events coming to this handle when the pointer leaves
			// it mid-drag, which Update causes as the handle moves.
			element.CapturePointer(e.Pointer);
			e.Handled = true;
		}

		private void OnMoved(PointerRoutedEventArgs e)
		{
			if (_dragIndex < 0)
			{
				return;
			}

			var pos = e.GetCurrentPoint(_canvas).Position;
			// Shift constrains: snap rotation to 15° steps, lock resize to the original ratio.
			var shift = (e.KeyModifiers & VirtualKeyModifiers.Shift) != 0;
			var (center, _, angle) = _getState();

			if (_dragIndex == 4)
			{
				var pointerAngle = Math.Atan2(pos.Y - center.Y, pos.X - center.X) * 180d / Math.PI;
				// Rotation is relative to where the knob was grabbed, so pressing off-centre on
				// the knob doesn't make the object jump; only the change in pointer angle since
				// the press is added.
				var newAngle = _startAngle + (pointerAngle - _grabAngle);
				if (shift)
				{
					newAngle = Math.Round(newAngle / 15d) * 15d;
				}

				// Folds any angle into [-180, 180): adding 540 keeps the C# remainder non-negative
				// for negative input, so -190 becomes ((-190 % 360) + 540) % 360 - 180 = 170, and
				// 190 becomes -170.
				newAngle = (newAngle % 360 + 540) % 360 - 180;
				_onRotate?.Invoke(newAngle);
			}
			else
			{
				// Work in the object's own frame: the anchor is fixed, the pointer chases a corner.
				var rad = -angle * Math.PI / 180d;
				var vx = pos.X - _anchor.X;
				var vy = pos.Y - _anchor.Y;
				var lx = vx * Math.Cos(rad) - vy * Math.Sin(rad);
				var ly = vx * Math.Sin(rad) + vy * Math.Cos(rad);

				var (sx, sy) = Dirs(_dragIndex);
				// Multiplying by the corner's sign makes dragging past the anchor give a negative
				// extent, which the 12-unit floor clamps, so the box never flips or collapses
				// below 12 on either axis.
				var newW = Math.Max(12, sx * lx);
				var newH = Math.Max(12, sy * ly);

				// Shift-drag resize: keep the original aspect ratio by fitting the larger axis.
				if (shift && _aspectRatio > 0)
				{
					// Whichever axis the pointer has pushed further relative to the ratio wins and
					// the other is grown to match; e.g. ratio 2, drag to 300×100 gives 300×150,
					// drag to 100×100 gives 200×100.
					if (newW / newH > _aspectRatio)
					{
						newH = newW / _aspectRatio;
					}
					else
					{
						newW = newH * _aspectRatio;
					}
				}

				// The new centre sits half the new size away from the fixed anchor toward the
				// dragged corner, rotated back into canvas space; e.g. anchor (0,0), angle 0,
				// corner BR, 100×50 gives centre (50,25).
				var newCenter = RotatePoint(_anchor, angle, sx * newW / 2, sy * newH / 2);
				_onResize?.Invoke(newCenter, new Size(newW, newH));
			}

			Update();
			e.Handled = true;
		}

		private void OnReleased(PointerRoutedEventArgs e, UIElement element)
		{
			if (_dragIndex < 0)
			{
				return;
			}

			_dragIndex = -1;
			element.ReleasePointerCapture(e.Pointer);
			HoverChanged?.Invoke(this, EventArgs.Empty);
			e.Handled = true;
		}

		// Axis-aligned bounds of an oriented rectangle.
		public static Rect BoundingBox(Point center, Size size, double angle)
		{
			// Starting extremes at the opposite limits lets the first corner set all four.
			var minX = double.MaxValue;
			var minY = double.MaxValue;
			var maxX = double.MinValue;
			var maxY = double.MinValue;
			foreach (var (dx, dy) in new[] { (-1, -1), (1, -1), (1, 1), (-1, 1) })
			{
				var point = RotatePoint(center, angle, dx * size.Width / 2, dy * size.Height / 2);
				minX = Math.Min(minX, point.X);
				minY = Math.Min(minY, point.Y);
				maxX = Math.Max(maxX, point.X);
				maxY = Math.Max(maxY, point.Y);
			}

			return new Rect(minX, minY, maxX - minX, maxY - minY);
		}
	}
}
