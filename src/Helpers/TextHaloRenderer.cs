/*
 * Rasterises a text string into a CanvasImageSource with one or more halo layers drawn around it,
 * each a filled and stroked copy of the text outline that can optionally be Gaussian-blurred.
 * Render lays the text out with Win2D on the shared device and turns the layout into geometry. It
 * sizes a transparent surface to fit the text plus a margin wide enough for the largest stroke and
 * blur, then paints the layers in list order, so later layers sit on top. The Result reports the
 * surface size and that margin so callers can line the image up with the text. Any failure is
 * logged to debug output and yields null.
 */
using System;
using System.Collections.Generic;
using Microsoft.Graphics.Canvas;
using Microsoft.Graphics.Canvas.Effects;
using Microsoft.Graphics.Canvas.Geometry;
using Microsoft.Graphics.Canvas.Text;
using Microsoft.Graphics.Canvas.UI.Xaml;
using Windows.Foundation;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Windows.Graphics.Effects;
using Windows.UI.Text;
using WinColor = Windows.UI.Color;

namespace Mitalia.Helpers
{
    /// <summary>
    /// One halo pass. StrokeWidth is the full stroke width centred on the outline, Opacity is a 0
    /// to 1 fraction that is clamped when turned into alpha, and a positive Blur sends the pass
    /// through a Gaussian blur.
    /// </summary>
    public readonly record struct HaloLayer(WinColor Color, double StrokeWidth, double Opacity, double Blur = 0);

    public static class TextHaloRenderer
    {
        /// <summary>
        /// Margin is the inset of the text from the surface's left and top edges; Width and Height
        /// are the surface size in device-independent units, before the DPI scale is applied.
        /// </summary>
        public sealed class Result
        {
            public CanvasImageSource Source = null!;
            public double Margin;
            public double Width;
            public double Height;
        }

        public static Result? Render(
            string text,
            string fontFamily,
            FontWeight weight,
            double fontSize,
            double layoutWidth,
            TextAlignment alignment,
            IReadOnlyList<HaloLayer> layers,
            double rasterScale)
        {
            // Empty text, no layers or a non-positive font size produce no image at all rather
            // than an empty surface.
            if (string.IsNullOrEmpty(text) || layers == null || layers.Count == 0 || fontSize <= 0)
                return null;

            try
            {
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
                };

                // The layout height of 1 is only a minimum: with NoWrap the text overflows it, and
                // LayoutBounds reports the real extent. A layoutWidth below 1 is raised to 1 so
                // alignment still has a box to work in.
                using var textLayout = new CanvasTextLayout(device, text, format, (float)Math.Max(1, layoutWidth), 1f);
                using var geometry = CanvasGeometry.CreateText(textLayout);
                var bounds = textLayout.LayoutBounds;

                // Each layer needs half its stroke outside the outline, three blur amounts for the
                // Gaussian tail, and 2 spare, and the largest layer wins; e.g. StrokeWidth 6 with
                // Blur 4 gives 3 + 12 + 2 = 17.
                double margin = 2;
                foreach (var L in layers)
                    margin = Math.Max(margin, L.StrokeWidth / 2.0 + L.Blur * 3.0 + 2);

                // The larger of the measured text and the requested layout width is used, so
                // centred or right-aligned text keeps its position within the layout box.
                double surfaceW = Math.Max(bounds.Width, layoutWidth) + 2 * margin;
                double surfaceH = bounds.Height + 2 * margin;

                // The surface is sized in DIPs, and rasterScale multiplies the 96 DPI baseline;
                // e.g. a scale of 2 gives 192 DPI and twice the pixels. Scales below 1 are raised
                // to 1.
                float dpi = (float)(96.0 * Math.Max(1, rasterScale));
                var source = new CanvasImageSource(device, (float)surfaceW, (float)surfaceH, dpi);

                // Round joins and caps keep thick strokes from forming spikes at sharp glyph
                // corners.
                using var stroke = new CanvasStrokeStyle
                {
                    LineJoin = CanvasLineJoin.Round,
                    StartCap = CanvasCapStyle.Round,
                    EndCap = CanvasCapStyle.Round,
                };

                // Shifts the geometry by the margin so strokes and blur never touch the surface
                // edge, and right by a negative layout left so text wider than its layout width
                // stays inside the surface.
                var offset = new System.Numerics.Vector2((float)(margin - Math.Min(0, bounds.X)), (float)margin);

                using (var ds = source.CreateDrawingSession(Colors.Transparent))
                {
                    foreach (var L in layers)
                    {
                        if (L.Opacity <= 0)
                            continue;

                        var col = L.Color;
                        // On the unblurred path the layer opacity travels in the colour alpha;
                        // e.g. Opacity 0.5 gives 127.
                        col.A = (byte)Math.Clamp(L.Opacity * 255.0, 0, 255);

                        if (L.Blur > 0)
                        {
                            // The blurred pass is recorded into a command list so the blur effect
                            // can take the whole layer as its source. Its opacity is applied once,
                            // when the blurred image is drawn onto the surface.
                            using var layerList = new CanvasCommandList(ds);
                            using (var tds = layerList.CreateDrawingSession())
                            {
                                tds.FillGeometry(geometry, offset, L.Color);
                                tds.DrawGeometry(geometry, offset, L.Color, (float)L.StrokeWidth, stroke);
                            }

                            // Soft border mode lets the blur fade to transparent at the image
                            // edges instead of clamping the edge pixels.
                            using var blur = new GaussianBlurEffect
                            {
                                Source = layerList,
                                BlurAmount = (float)L.Blur,
                                BorderMode = EffectBorderMode.Soft,
                            };

                            // The source rectangle covers the whole surface, so the blur tail that
                            // falls inside the margin is kept.
                            ds.DrawImage(
                                blur,
                                System.Numerics.Vector2.Zero,
                                new Rect(0, 0, surfaceW, surfaceH),
                                (float)L.Opacity);
                        }
                        else
                        {
                            ds.FillGeometry(geometry, offset, col);
                            ds.DrawGeometry(geometry, offset, col, (float)L.StrokeWidth, stroke);
                        }
                    }
                }

                return new Result { Source = source, Margin = margin, Width = surfaceW, Height = surfaceH };
            }
            catch (Exception ex)
            {
                // Any exception, from layout through drawing, ends in the same null result that
                // the guard clause returns.
                System.Diagnostics.Debug.WriteLine($"TextHaloRenderer failed: {ex.Message}");
                return null;
            }
        }
    }
}
